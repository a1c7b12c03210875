/*
 * Displays a resource-defined chart in a docked viewer and forwards RunDesigner calls to that
 * viewer.
 */
namespace GarteTo.Examples.ChartTypes.Pie
{
    /// <summary>
    /// Summary description for SparklePurple.
    /// </summary>
    public partial class SparklePurple : Examples.Charts.BaseUserControl
	{
		public SparklePurple()
		{
			InitializeComponent();
		}


        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }      
    }
}
