/*
 * Hosts a chart viewer created in the constructor; RunDesigner relies on that viewer existing, so
 * construction must finish first.
 */
namespace GarteTo.Examples.ChartTypes.SplineArea
{
    /// <summary>
    /// Summary description for Silver.
    /// </summary>
    public partial class Silver : Examples.Charts.BaseUserControl
	{
		public Silver()
        {
			InitializeComponent();
		}
        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }

        
    }
}
