/*
 * A Windows Forms sample window. The line sample fills the form, the pie sample sits 300 pixels
 * high at the bottom, and a button opens the designer question. A 320-pixel tab control on the
 * right holds two property grids, both bound to the line sample's ChartViewer or its first title.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using GarteTo.Charts.Windows.Forms;
using GarteTo.Examples.Charts;
using GarteTo.Examples.Charts.Common;

namespace GarteTo.Examples.ChartTools
{
    /// <summary>
    /// Two chart samples, with the property grids for the first one's viewer and title and a
    /// command that asks which of the two charts to design.
    /// </summary>
    public class ChartToolsForm : Form
    {
        /// <summary>
        /// Each sample is a user control; its ChartViewer is found among its child controls.
        /// </summary>
        private readonly BaseUserControl lineSample = new GarteTo.Examples.ChartTypes.Line.Aqua();
        private readonly BaseUserControl pieSample = new GarteTo.Examples.ChartTypes.Pie.Aqua();

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ChartToolsForm());
        }

        public ChartToolsForm()
        {
            Text = "Chart tools";
            ClientSize = new System.Drawing.Size(1000, 640);
            ChartViewer lineViewer = Viewer(lineSample);

            // Only the layout properties of the viewer are shown.
            SpecificPropertyGrid layoutGrid = new SpecificPropertyGrid { Dock = DockStyle.Fill };
            layoutGrid.FilterProperty += (sender, e) => e.Include = e.PropertyDescriptor.Category == "Layout";
            layoutGrid.SelectedObject = lineViewer;

            // The title's expressions, through the samples' Expressions tab; the chart shows the result.
            PropertyGrid expressionGrid = new PropertyGrid { Dock = DockStyle.Fill };
            // Assembly.GetType looks the tab type up by full name in the assembly that holds
            // BaseUserControl.
            expressionGrid.PropertyTabs.AddTabType(typeof(BaseUserControl).Assembly.GetType("GarteTo.Examples.Charts.Common.ExpressionPropertyTab"), PropertyTabScope.Global);
            // Titles[0] assumes the line chart has at least one title.
            expressionGrid.SelectedObject = lineViewer.Chart.Titles[0];
            expressionGrid.PropertyValueChanged += (sender, e) => lineViewer.Invalidate();

            TabControl tabs = new TabControl { Dock = DockStyle.Right, Width = 320 };
            tabs.TabPages.Add(Page("Viewer layout", layoutGrid));
            tabs.TabPages.Add(Page("Title expressions", expressionGrid));

            Button runDesigner = new Button { Dock = DockStyle.Top, Text = "Run designer..." };
            runDesigner.Click += runDesigner_Click;
            lineSample.Dock = DockStyle.Fill;
            pieSample.Dock = DockStyle.Bottom;
            pieSample.Height = 300;
            // Windows Forms docks from the last control in the collection to the first. The tabs
            // therefore take the right side, the button the top and the pie chart the bottom of
            // what remains, and the line sample fills the rest.
            Controls.AddRange(new Control[] { lineSample, pieSample, runDesigner, tabs });
        }

        private static ChartViewer Viewer(Control sample)
        {
            // First throws InvalidOperationException when the sample has no ChartViewer among its
            // direct children.
            return sample.Controls.OfType<ChartViewer>().First();
        }

        private static TabPage Page(string text, Control content)
        {
            TabPage page = new TabPage(text);
            page.Controls.Add(content);
            return page;
        }

        private void runDesigner_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns; both viewers are
            // offered under their display names.
            using (QuestionRunDesigner question = new QuestionRunDesigner())
            {
                question.Viewers.Add("Line chart", Viewer(lineSample));
                question.Viewers.Add("Pie chart", Viewer(pieSample));
                question.ShowDialog(this);
            }
        }
    }
}
