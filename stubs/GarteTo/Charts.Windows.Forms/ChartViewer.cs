// Stand-in for the product library's chart viewer control: reads the chart from ChartStream and
// draws it with the values of its data sources.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarteTo.Charts.Design;

namespace GarteTo.Charts.Windows.Forms
{
    public class ChartViewer : Control
    {
        private readonly ChartDataSourceCollection dataSources = new ChartDataSourceCollection();
        private Chart chart;
        private string chartStream;

        public ChartViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Chart = new Chart();
        }

        /// <summary>
        /// The chart's XML. Setting it reads the chart anew.
        /// </summary>
        public string ChartStream
        {
            get { return chartStream; }
            set
            {
                chartStream = value;
                Reload();
            }
        }

        /// <summary>
        /// The registration key, stored as given.
        /// </summary>
        public string StringRegKey { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartDataSourceCollection DataSources
        {
            get { return dataSources; }
        }

        [Browsable(false)]
        public Chart Chart
        {
            get { return chart; }
            set
            {
                if (chart != null)
                    chart.Changed -= chart_Changed;
                chart = value;
                chart.DataSources = dataSources;
                chart.Changed += chart_Changed;
            }
        }

        /// <summary>
        /// Reads the chart from ChartStream again, then its values from the data sources.
        /// </summary>
        public void Reload()
        {
            Chart = Chart.Load(chartStream);
            chart.ResetDataSources();
        }

        /// <summary>
        /// Opens the designer on this viewer's chart and redraws it when the designer is closed
        /// with OK; otherwise the chart is put back as it was.
        /// </summary>
        public void RunDesigner()
        {
            using (ChartDesignerForm designer = new ChartDesignerForm(chart))
            {
                if (designer.ShowDialog(FindForm()) == DialogResult.OK)
                    chart.ResetDataSources();
                else
                {
                    designer.Revert();
                    Invalidate();
                }
            }
        }

        private void chart_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            chart.Draw(e.Graphics, ClientRectangle);
        }
    }
}
