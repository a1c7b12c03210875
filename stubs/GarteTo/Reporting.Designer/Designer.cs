// Stand-in for the product's report designer: the designer's main form around its surface.
using System.Windows.Forms;
using GarteTo.Reporting.Windows.Forms;

namespace GarteTo.Reporting.Designer
{
    public static class DesignerUtils
    {
        /// <summary>
        /// The stand-in designer needs nothing loaded beforehand.
        /// </summary>
        public static void LoadPrerequiered()
        {
        }
    }
}

namespace GarteTo.Reporting.Designer.RibbonUI
{
    public class RibbonDesignerForm : Form
    {
        private readonly DesignerControl designer = new DesignerControl { Dock = DockStyle.Fill };

        public RibbonDesignerForm()
        {
            Text = "Report Designer";
            ClientSize = new System.Drawing.Size(800, 560);
            Controls.Add(designer);
        }

        public DesignerControl Designer
        {
            get { return designer; }
        }
    }
}
