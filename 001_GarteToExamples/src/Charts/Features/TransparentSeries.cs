/*
 * Shows a chart whose designer-wired data source is joined at load time by a point list built in
 * code; OnLoad adds those points, then reloads the viewer.
 */
using GarteTo.Charts;

namespace GarteTo.Examples.Charts.Features
{
    public partial class TransparentSeries : BaseUserControl
    {
        public TransparentSeries()
        {
            InitializeComponent();
        }

        public override void RunDesigner()
        {
            this.chartViewer1.RunDesigner();
        }

        /// <summary>
        /// Builds seven points, x stepping by 5 and y taken from the array, so index 2 gives (10,
        /// 8).
        /// </summary>
        private System.Collections.IEnumerable GetData()
        {
            System.Collections.ArrayList points = new System.Collections.ArrayList();
            double[] values = new double[] { 3, -5, 8, 10, 7, -2, 6 };
            for (int i = 0; i < values.Length; i++)
                points.Add(new Point(i * 5, values[i]));            
            return points;
        }
        /// <summary>
        /// The source is added after base loading and before Reload, under the same name "Data" as
        /// the designer's source.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            chartViewer1.DataSources.Add(new GarteTo.Charts.Windows.Forms.ChartDataSource(GetData(), "Data"));
            chartViewer1.Reload();
        }
    }
}
