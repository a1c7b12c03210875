/*
 * Displays a resource-stored chart in a filling viewer, delegating RunDesigner to that viewer
 * after construction sets it up.
 */
namespace GarteTo.Examples.ChartTypes.Stock
{
    /// <summary>
    /// Summary description for SparkleBlue.
    /// </summary>
    public partial class SparkleBlue : Examples.Charts.BaseUserControl
	{
		public SparkleBlue()
		{
			InitializeComponent();
		}

        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }
    }
}
