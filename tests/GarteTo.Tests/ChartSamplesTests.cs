/*
 * Drives the chart samples form as a user would and checks what each sample shows. Selecting a
 * tree node loads that sample into the "hostPanel" panel. The tests then read the chart of the
 * sample's first ChartViewer, render the viewer to a bitmap and test its pixels, or open the chart
 * designer. Modal dialogs are answered through Dialogs.Answering, so the test does not stall
 * inside a dialog's message loop. Each test that needs the form builds and shows a new one and
 * disposes it at the end. A few tests build sample controls or property tabs directly, without the
 * form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GarteTo.Charts;
using GarteTo.Charts.Design;
using GarteTo.Charts.Windows.Forms;
using GarteTo.Examples.Charts;
using GarteTo.Examples.Charts.Common;
using GarteTo.Instrumentation.Model;
using Xunit;

namespace GarteTo.Tests
{
    public class ChartSamplesTests
    {
        /// <summary>
        /// Searches the whole control tree below the parent. Single throws when no control or more
        /// than one control has the name, so a renamed or duplicated control fails the test here,
        /// and the cast throws when the control's type differs.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Takes the first ChartViewer among the sample's direct children and throws if there is
        /// none; a viewer nested inside another container is not found.
        /// </summary>
        static ChartViewer Viewer(Control sample)
        {
            return sample.Controls.OfType<ChartViewer>().First();
        }

        /// <summary>
        /// Selects the sample's node in the samples form, as a user would, and returns the sample shown.
        /// </summary>
        static Control OpenSample(SamplesForm form, string folder, string sample)
        {
            // Folder and sample are matched by exact node text, and Single throws when a name is
            // missing or appears twice.
            TreeView tree = Find<TreeView>(form, "treeView");
            // Setting SelectedNode is what makes the form swap in the sample, so the host panel
            // must be read only after this assignment.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == folder)
                .Nodes.Cast<TreeNode>().Single(n => n.Text == sample);
            // Controls[0] is taken as the current sample, so the form must keep only the shown
            // sample in the host panel.
            return Find<Panel>(form, "hostPanel").Controls[0];
        }

        /// <summary>
        /// Paints the label as a window does when only its left half is uncovered: the border stays
        /// at the label's edge.
        /// </summary>
        internal static void AssertBorderOnlyAtTheEdge(Label label)
        {
            // OnPaint is protected, so it is called through reflection; the PaintEventArgs clip
            // covers only the left half while the bitmap spans the whole label.
            using (Bitmap painted = new Bitmap(label.Width, label.Height))
            {
                using (Graphics graphics = Graphics.FromImage(painted))
                    typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label,
                        new object[] { new PaintEventArgs(graphics, new Rectangle(0, 0, label.Width / 2, label.Height)) });
                // Border colour the label is expected to draw.
                int border = Color.FromArgb(236, 204, 83).ToArgb();
                // The rightmost column at mid-height lies outside the clip rectangle, yet it must
                // still hold the border. For a 200-pixel-wide label the clip is columns 0 to 99,
                // column 199 must be border, and column 99 (checked next) must not be.
                Assert.Equal(border, painted.GetPixel(label.Width - 1, label.Height / 2).ToArgb());
                Assert.NotEqual(border, painted.GetPixel(label.Width / 2 - 1, label.Height / 2).ToArgb());
            }
        }

        /// <summary>
        /// Shown rather than only created, so handles and layout exist before the tests select
        /// nodes or render; the caller disposes the form.
        /// </summary>
        static SamplesForm ShownSamplesForm()
        {
            SamplesForm form = new SamplesForm();
            form.Show();
            return form;
        }

        [Fact]
        public void EverySampleInTheTreeShowsItsChartValues()
        {
            using (SamplesForm form = ShownSamplesForm())
            {
                TreeView tree = Find<TreeView>(form, "treeView");
                Panel host = Find<Panel>(form, "hostPanel");
                int samples = 0;
                foreach (TreeNode folder in tree.Nodes)
                {
                    foreach (TreeNode node in folder.Nodes)
                    {
                        // Each selection replaces the sample in the host panel, so the viewer must
                        // be read again for every node.
                        tree.SelectedNode = node;
                        Chart chart = Viewer(host.Controls[0]).Chart;
                        // node.FullPath is the failure message, which names the sample that has no
                        // series or an empty series.
                        Assert.True(chart.Series.Count > 0 && chart.Series.All(s => s.Values.Count > 0), node.FullPath);
                        samples++;
                    }
                }
                // Only the two-level tree is counted, so adding or removing any sample node
                // changes this total.
                Assert.Equal(112, samples);
                // Runs after the loop, while the last sample's description is shown.
                AssertBorderOnlyAtTheEdge(Find<Label>(form, "descriptionLabel"));
            }
        }

        [Fact]
        public void AggregateDataSourceChartFollowsRowEdits()
        {
            using (SamplesForm form = ShownSamplesForm())
            {
                Control sample = OpenSample(form, "DataSources", "AggregateDataSource");
                Series series = Viewer(sample).Chart.Series[0];
                // Reads the series again on each call and formats it as "Argument=Value" pairs
                // joined by spaces, so each assertion below sees the chart's current state.
                Func<string> values = () => string.Join(" ", series.Values.Select(v => v.Argument + "=" + v.Value));
                Assert.Equal("A=9 B=13", values());

                // The table is the DataSource of the single DataGrid inside the sample's single
                // Panel.
                DataTable table = (DataTable)sample.Controls.OfType<Panel>().Single().Controls.OfType<DataGrid>().Single().DataSource;
                // No refresh is called: the chart must follow the table itself, with A moving from
                // 9 to 15 after this edit and B dropping from 13 to 6 after row 1 is deleted.
                table.Rows[0]["Value"] = 10d;
                Assert.Equal("A=15 B=13", values());
                table.Rows[1].Delete();
                Assert.Equal("A=15 B=6", values());
            }
        }

        [Fact]
        public void CustomBusinessObjectBarsComeFromYearAndCount()
        {
            using (SamplesForm form = ShownSamplesForm())
            {
                Series series = Viewer(OpenSample(form, "DataSources", "CustomBusinessObject")).Chart.Series[0];
                // The arrays below are compared in order, and each year appears more than once, so
                // the series must keep the order of the source objects.
                Assert.Equal(SeriesViewKind.Bar, series.View);
                Assert.Equal(new object[] { 2003, 2003, 2004, 2004, 2005, 2005, 2005, 2005, 2006, 2006, 2006 },
                    series.Values.Select(v => v.Argument).ToArray());
                Assert.Equal(new double[] { 50, 75, 80, 110, 250, 200, 180, 70, 270, 230, 240 },
                    series.Values.Select(v => v.Value).ToArray());
            }
        }

        [Fact]
        public void DataSourceSamplesReadTheSourcesTheirCodeAdds()
        {
            using (SamplesForm form = ShownSamplesForm())
            {
                Chart waves = Viewer(OpenSample(form, "DataSources", "MultiDataSorcesExample")).Chart;
                // The series is found by its DataSource name, and Single throws if no series, or
                // more than one, reads "Sin".
                Series sin = waves.Series.Single(s => s.DataSource == "Sin");
                // Each value must equal the sine of its argument to 9 decimal places; the cast
                // throws if an argument is not a boxed double.
                Assert.All(sin.Values, v => Assert.Equal(Math.Sin((double)v.Argument), v.Value, 9));
            }
        }

        /// <summary>
        /// Draws the sample's viewer as it shows on screen.
        /// </summary>
        static Bitmap Render(Control sample)
        {
            // The caller owns the returned bitmap and disposes it.
            ChartViewer viewer = Viewer(sample);
            Bitmap bitmap = new Bitmap(viewer.Width, viewer.Height);
            viewer.DrawToBitmap(bitmap, viewer.ClientRectangle);
            return bitmap;
        }

        [Fact]
        public void TransparentSeriesShowsTheBarsThroughTheArea()
        {
            using (SamplesForm form = ShownSamplesForm())
            using (Bitmap bitmap = Render(OpenSample(form, "Features", "TransparentSeries")))
            {
                // The half-transparent orange area over a red bar blends to a dark orange.
                Func<Color, bool> blend = c => c.R > 245 && c.G > 60 && c.G < 105 && c.B < 30;
                // Checks a sparse grid of pixels. x is 4i modulo the width, and the row advances
                // by 4 each time 4i passes a multiple of the width. With a width of 400, i from 0
                // to 99 covers row 0 at x 0, 4, up to 396, and i = 100 starts row 4. The test
                // passes if any sampled pixel matches the blend.
                Assert.Contains(Enumerable.Range(0, bitmap.Width * bitmap.Height / 4),
                    i => blend(bitmap.GetPixel(i * 4 % bitmap.Width, i * 4 / bitmap.Width * 4 % bitmap.Height)));
            }
        }

        [Fact]
        public void MultiGridLinesShowsItsBandsAndLines()
        {
            using (SamplesForm form = ShownSamplesForm())
            using (Bitmap bitmap = Render(OpenSample(form, "ChartsElementsUsing", "MultiGridLines")))
            {
                // Across the middle, the X axis's bands turn green and red by turns.
                int middle = bitmap.Height / 2, turns = 0, last = 0;
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color c = bitmap.GetPixel(x, middle);
                    // The tint is +1 for greener and -1 for redder. Near-grey pixels, whose green
                    // and red differ by 10 or less, keep the previous tint, so grid lines and text
                    // do not count as turns.
                    int tint = Math.Abs(c.G - c.R) <= 10 ? last : Math.Sign(c.G - c.R);
                    // A turn counts only once a tint has been seen and then flips.
                    turns += last != 0 && tint != last ? 1 : 0;
                    last = tint;
                }
                Assert.True(turns >= 10, turns + " turns");

                // The blue lines below 10% of the Y axis.
                int blueRows = Enumerable.Range(0, bitmap.Height).Count(y => Enumerable.Range(0, bitmap.Width)
                    .Select(x => bitmap.GetPixel(x, y)).Count(c => c.B > c.R + 60 && c.B > c.G + 60) > bitmap.Width / 4);
                // A row is blue when more than a quarter of its width has blue exceeding both red
                // and green by over 60. For a 400-pixel width that is more than 100 such pixels.
                Assert.True(blueRows >= 5, blueRows + " blue rows");
            }
        }

        /// <summary>
        /// In the designer, empties the chart's titles and hides its legend through the designer's
        /// grid, then closes it with the given button.
        /// </summary>
        static Action<Form> EditInDesigner(DialogResult close)
        {
            // The returned answer runs inside the designer dialog. The chart it edits is whatever
            // the designer's PropertyGrid has selected.
            return designer =>
            {
                object chart = designer.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                ((Chart)chart).Titles.Clear();
                // ShowLegend is set through its property descriptor, the same path the grid uses,
                // rather than through the Chart setter.
                TypeDescriptor.GetProperties(chart)["ShowLegend"].SetValue(chart, false);
                ((Button)(close == DialogResult.OK ? designer.AcceptButton : designer.CancelButton)).PerformClick();
            };
        }

        [Fact]
        public void DesignerCancelKeepsTheChartAndOkAppliesTheEdits()
        {
            using (SamplesForm form = ShownSamplesForm())
            {
                Chart chart = Viewer(OpenSample(form, "Features", "TransparentSeries")).Chart;
                Button runDesigner = Find<Button>(form, "runDesignerButton");
                // Cancel must leave the legend and the single title as they were, even though the
                // answer cleared and hid them on the grid's object.
                Dialogs.Answering(runDesigner.PerformClick, EditInDesigner(DialogResult.Cancel));
                Assert.True(chart.ShowLegend);
                Assert.Equal("Transparent series", chart.Titles.Single().Text);

                // The same edits closed with OK must reach the live chart.
                Dialogs.Answering(runDesigner.PerformClick, EditInDesigner(DialogResult.OK));
                Assert.False(chart.ShowLegend);
                Assert.Empty(chart.Titles);
            }
        }

        [Fact]
        public void QuestionRunDesignerOpensTheChosenChartsDesigner()
        {
            // Sample controls are built directly, without the samples form, only to take their
            // viewers.
            ChartViewer line = Viewer(new GarteTo.Examples.ChartTypes.Line.Aqua()), pie = Viewer(new GarteTo.Examples.ChartTypes.Pie.Aqua());
            object designed = null;
            using (QuestionRunDesigner question = new QuestionRunDesigner())
            {
                question.Viewers.Add("Line chart", line);
                question.Viewers.Add("Pie chart", pie);
                // The first answer picks "Pie chart" in the question dialog; the second answer
                // receives the designer that opens, records its selected object and cancels it.
                Dialogs.Answering(() => question.ShowDialog(),
                    dialog => ((ComboBox)dialog.Controls.Find("viewerComboBox", true).Single()).SelectedItem = "Pie chart",
                    designer =>
                    {
                        designed = designer.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                        ((Button)designer.CancelButton).PerformClick();
                    });
                Assert.False(question.Visible);
            }
            // The designer must be given the chosen viewer's own Chart instance, not the other
            // viewer's chart and not a different object.
            Assert.Same(pie.Chart, designed);
        }

        [Fact]
        public void ExpressionsTabEditsAndClearsABinding()
        {
            ChartViewer viewer = Viewer(new GarteTo.Examples.ChartTypes.Line.Aqua());
            Title title = viewer.Chart.Titles[0];
            // The tab type is looked up by full name in the samples assembly; GetType returns null
            // if the name is missing, and CreateInstance then throws.
            PropertyTab tab = (PropertyTab)Activator.CreateInstance(
                typeof(SamplesForm).Assembly.GetType("GarteTo.Examples.Charts.Common.ExpressionPropertyTab"));
            Assert.True(tab.CanExtend(title));
            PropertyDescriptorCollection properties = tab.GetProperties(title);
            // For a Title the tab exposes only Text.
            Assert.Equal(new[] { "Text" }, properties.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray());

            PropertyDescriptor text = properties["Text"];
            Assert.False(text.IsReadOnly);
            // The stored value is the expression text, and GetValue returns that text rather than
            // its result.
            text.SetValue(title, "Name + \" by expression\"");
            Assert.Equal("Name + \" by expression\"", text.GetValue(title));
            // Drawing the chart is what evaluates the expression: before this draw title.Text is
            // not checked, and after it Text holds the evaluated "Title1 by expression".
            using (Bitmap bitmap = new Bitmap(300, 200))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                viewer.Chart.Draw(graphics, new Rectangle(0, 0, 300, 200));
            Assert.Equal("Title1 by expression", title.Text);

            // A whitespace-only value removes the binding entirely, leaving no expression and an
            // empty string from GetValue.
            text.SetValue(title, "  ");
            Assert.Empty(title.Expressions);
            Assert.Equal("", text.GetValue(title));
        }

        [Fact]
        public void FilteredGridShowsOnlyIncludedProperties()
        {
            using (Form form = new Form())
            {
                SpecificPropertyGrid grid = new SpecificPropertyGrid { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                // Only properties whose category is "Layout" are included.
                grid.FilterProperty += (sender, e) => e.Include = e.PropertyDescriptor.Category == "Layout";
                grid.SelectedObject = new ChartViewer();
                // Shown so the grid builds its items.
                form.Show();

                // Walks up from the selected item to the root, whose children are category rows
                // and whose grandchildren are the properties.
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null)
                    root = root.Parent;
                string[] categories = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>())
                    .Select(p => p.PropertyDescriptor.Category).Distinct().ToArray();
                Assert.Equal(new[] { "Layout" }, categories);
            }
            // Without a handler the tab filters nothing.
            object viewerWithoutFilter = new ChartViewer();
            // Only the counts are compared, so the test checks how many properties the tab
            // returns, not which names.
            Attribute[] browsable = { BrowsableAttribute.Yes };
            Assert.Equal(TypeDescriptor.GetProperties(viewerWithoutFilter, browsable).Count,
                new SpecificPropertyTab().GetProperties(null, viewerWithoutFilter, browsable).Count);
        }
    }
}
