/*
 * Presents one chart loaded from stored resources in a viewer that fills the control; the
 * constructor builds it and RunDesigner forwards to it.
 */
using GarteTo.Examples.Charts;

namespace GarteTo.Examples.ChartTypes.Stacked100Bar
{
    /// <summary>
    /// Summary description for SparkleBlue.
    /// </summary>
    public partial class SparkleBlue : GarteTo.Examples.Charts.BaseUserControl 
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
