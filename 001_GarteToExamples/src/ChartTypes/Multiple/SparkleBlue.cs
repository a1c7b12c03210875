using System.ComponentModel;
using System.Windows.Forms;

using   GarteTo.Examples.Charts;
using   GarteTo.Charts;
using   GarteTo.Charts.Design;

namespace   GarteTo.Examples.ChartTypes.Multiple
{
	/// <summary>
	/// Summary description for SparkleBlue.
	/// </summary>
	public partial class SparkleBlue : BaseUserControl
	{
		public SparkleBlue()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region INodeDescriptors implementing

		public override void RunDesigner()
		{
			// Hands designer editing to the viewer, whose chart comes from the ChartStream
			// resource set in InitializeComponent.
			this.chartViewer1.RunDesigner();
		}		

		#endregion
	}
}
