/*
 * Shows a single chart viewer loaded from stored resources; RunDesigner simply forwards to that
 * viewer, which the constructor creates.
 */
namespace GarteTo.Examples.ChartTypes.Area
{
    /// <summary>
    /// Summary description for SparkleBlack.
    /// </summary>
    public partial class SparkleBlack : Examples.Charts.BaseUserControl
	{
		public SparkleBlack()
        {
			InitializeComponent();
		}

        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }        
    }
}
