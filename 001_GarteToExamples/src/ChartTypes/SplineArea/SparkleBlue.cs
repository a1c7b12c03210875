using System.ComponentModel;
using System.Windows.Forms;

using   GarteTo.Examples.Charts;
using   GarteTo.Charts;
using   GarteTo.Charts.Design;


namespace   GarteTo.Examples.ChartTypes.SplineArea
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
			// Delegates to the viewer, whose chart is loaded in InitializeComponent from the
			// ChartStream resource string.
			this.chartViewer1.RunDesigner();
		}		

		#endregion
	}
}
