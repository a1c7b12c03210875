using System.Windows.Forms;

namespace GarteTo.Examples.Charts
{
    /// <summary>
    /// The base of every chart sample: a control that the samples center docks in its host panel
    /// and whose chart designer its "Run designer" command opens.
    /// </summary>
    public abstract class BaseUserControl : UserControl
    {
        /// <summary>
        /// Run invokes this method to display chart designer.
        /// </summary>
        public abstract void RunDesigner();
    }
}
