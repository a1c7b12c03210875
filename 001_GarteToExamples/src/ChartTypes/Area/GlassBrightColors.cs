/*
 * Hosts one chart viewer that fills the control and draws a chart stored in resources; the
 * constructor builds it and RunDesigner forwards to it.
 */
namespace GarteTo.Examples.ChartTypes.Area
{
    /// <summary>
    /// Summary description for GlassBrightColors.
    /// </summary>
    public partial class GlassBrightColors : Examples.Charts.BaseUserControl
    {
        public GlassBrightColors()
        {
            InitializeComponent();
        }

        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }
    }
}
