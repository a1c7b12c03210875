/*
 * Shows one docked chart viewer loaded from resources, with RunDesigner delegated to it after the
 * constructor has built it.
 */
namespace GarteTo.Examples.ChartTypes.StackedArea
{
    /// <summary>
    /// Summary description for Simple.
    /// </summary>
    public partial class Simple : Examples.Charts.BaseUserControl
	{
		public Simple()
		{
			InitializeComponent();
		}


        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }   
    }
}
