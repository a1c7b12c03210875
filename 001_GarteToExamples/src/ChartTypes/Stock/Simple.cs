using System.ComponentModel;
using System.Windows.Forms;

using   GarteTo.Examples.Charts;
using   GarteTo.Charts;
using   GarteTo.Charts.Design;

namespace   GarteTo.Examples.ChartTypes.Stock
{
	/// <summary>
	/// Summary description for Simple.
	/// </summary>
	public partial class Simple : BaseUserControl
	{
		public Simple()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region INodeDescriptors implementing

		public override void RunDesigner()
		{
			// Delegates to the viewer, so the designer works on the chart loaded from the
			// ChartStream resource.
			this.chartViewer1.RunDesigner();		
		}

		#endregion
	}
}
