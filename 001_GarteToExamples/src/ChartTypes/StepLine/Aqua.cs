/*
 * User control whose constructor builds a docked chart viewer and whose RunDesigner call is passed
 * on to that viewer.
 */
namespace GarteTo.Examples.ChartTypes.StepLine
{
    public partial class Aqua : Charts.BaseUserControl
    {
        public Aqua()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Relies on chartViewer1, which only InitializeComponent assigns, so the constructor must
        /// have run.
        /// </summary>
        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }
    }
}
