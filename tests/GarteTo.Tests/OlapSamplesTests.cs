/*
 * Runs the OLAP example controls end to end. Each test hosts a sample in a shown form through
 * Host, lets it load, then reads its grid's DataCube back through a one-axis DataCubeView from
 * Slice, or records the cell styles and texts raised by paint events after Repaint. Expected
 * figures come from direct OleDb queries on NorthWind (Query), from the sample's own data source,
 * or from files the test writes. Tests that change process-wide state (current folder,
 * Language.CurrentLanguage, a registry value) put it back in finally blocks, and the assembly
 * attribute makes the tests run one at a time while they do.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarteTo.Examples.Olap;
using GarteTo.Examples.Olap.BusinessObjects;
using GarteTo.Examples.Olap.ConditionStyle;
using GarteTo.Examples.Olap.GettingStarted;
using GarteTo.Framework.Expressions;
using GarteTo.Framework.Localization;
using GarteTo.Olap;
using Jet.OleDb;
using GarteTo.Examples.Olap.AdoSources;
using GarteTo.Examples.Olap.Localization;
using GarteTo.Examples.Olap.Styles;
using GarteTo.Olap.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarteTo.Tests
{
    public class OlapSamplesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. CodeBase is a
        /// URI, and LocalPath turns it into a file path.
        /// </summary>
        public OlapSamplesTests()
        {
            // The samples read NWIND.MDB from the current folder, as the program does from its own.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath));
        }

        /// <summary>
        /// Creates the sample as Form1's LoadSampleControl does, docked in a shown host, and lets it load.
        /// </summary>
        internal static Form Host(Type sampleType, out Control sample)
        {
            // Show followed by DoEvents runs the sample's load-time handlers before the caller
            // inspects it.
            Form host = new Form { ClientSize = new Size(900, 600) };
            sample = (Control)Activator.CreateInstance(sampleType);
            sample.Dock = DockStyle.Fill;
            host.Controls.Add(sample);
            host.Show();
            Application.DoEvents();
            return host;
        }

        internal static GarteTo.Examples.Olap.Controls.DataCubeGrid Grid(Control sample)
        {
            // Searches all descendants for the name. Single throws unless exactly one match is the
            // examples' DataCubeGrid type; Table looks up the same name as the library's grid
            // type.
            return sample.Controls.Find("dataCubeGrid1", true).OfType<GarteTo.Examples.Olap.Controls.DataCubeGrid>().Single();
        }

        /// <summary>
        /// The library grid's table, which the grids paint and the user clicks.
        /// </summary>
        internal static Control Table(Control sample)
        {
            // ToolStrip derives from ScrollableControl, so the toolbar has to be excluded for
            // Single to find only the table.
            return sample.Controls.Find("dataCubeGrid1", true).OfType<GarteTo.Olap.Windows.Forms.DataCubeGrid>().Single()
                .Controls.OfType<ScrollableControl>().Single(c => !(c is ToolStrip));
        }

        internal static void Repaint(Control sample)
        {
            // Invalidate only queues a paint. DoEvents processes it, so DrawCell and DrawGridItem
            // handlers attached beforehand fire before the caller asserts.
            Table(sample).Invalidate();
            Application.DoEvents();
        }

        internal static DataCubeView Slice(DataCube cube, ViewDimension dimension)
        {
            // The tests read this view as rows that hold the member caption under the dimension's
            // name and one column per fact.
            return new DataCubeView(null) { DataCube = cube, PrimaryDimension = dimension };
        }

        internal static DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            // The using disposes the connection; Fill opens a closed connection itself and closes
            // it again.
            using (OleDbConnection connection = new OleDbConnection { ConnectionString = Utilites.GetNorthWindConnectionString() })
                new OleDbDataAdapter { SelectCommand = new OleDbCommand { CommandText = sql, Connection = connection } }.Fill(table);
            return table;
        }

        [Fact]
        public void GettingStartedShowsQuantitiesPerProductFromNorthWind()
        {
            Control sample;
            using (Host(typeof(GettingStartedControl), out sample))
            {
                Dictionary<string, double> expected = Query(
                    "SELECT Products.ProductName, SUM([Order Details].Quantity) FROM [Order Details] " +
                    "INNER JOIN Products ON [Order Details].ProductID = Products.ProductID GROUP BY Products.ProductName")
                    .Rows.Cast<DataRow>().ToDictionary(r => (string)r[0], r => Convert.ToDouble(r[1]));
                DataCubeView products = Slice(Grid(sample).Source, ViewDimension.YDimension);
                // Equal counts plus one lookup for each view row make the two sets match. A
                // product unknown to the query throws KeyNotFoundException.
                Assert.Equal(expected.Count, products.Count);
                foreach (DataRowView product in products)
                    Assert.Equal(expected[(string)product["Product"]], (double)product["Quantity"]);
            }
        }

        [Fact]
        public void ConditionStylesMarkFactsAboveTheLimitAndMembersByPrefix()
        {
            Control sample;
            using (Host(typeof(ConditionStyleControl), out sample))
            {
                ((NumericUpDown)sample.Controls.Find("factLimitNumericUpDown", true).Single()).Value = 100;
                var grid = Grid(sample);
                // Each DrawCell pairs the cell with the style it is drawn in, as the sample's
                // conditions leave it.
                var drawn = new List<Tuple<CellInfo, CellStyle>>();
                grid.DrawCell += (sender, e) => drawn.Add(Tuple.Create(e.CellInfo, e.CellStyle));
                Repaint(sample);

                // Empty fact cells give null and could not be cast to double, so they are left
                // out.
                var facts = drawn.Where(d => d.Item1.CellType == CellType.Fact && grid.Source.GetValueByCell(d.Item1) != null).ToList();
                // Both sides of the limit must appear so that the loop below checks both outcomes
                // of the condition.
                Assert.Contains(facts, d => (double)grid.Source.GetValueByCell(d.Item1) > 100);
                Assert.Contains(facts, d => (double)grid.Source.GetValueByCell(d.Item1) <= 100);
                foreach (var fact in facts)
                    Assert.Equal((double)grid.Source.GetValueByCell(fact.Item1) > 100, fact.Item2.BackColor == Color.Red && fact.Item2.Font.Bold);
                // Only non-total members of the Y axis are subject to the prefix rule.
                var members = drawn.Where(d => d.Item1.CellType == CellType.YDimension && !d.Item1.IsTotal).ToList();
                Assert.Contains(members, d => d.Item1.Text.StartsWith("C"));
                foreach (var member in members)
                    Assert.Equal(member.Item1.Text.StartsWith("C"), member.Item2.BackColor == Color.Green && member.Item2.Font.Italic);
            }
        }

        [Fact]
        public void BusinessObjectsSumTheHoursOfEachWorker()
        {
            Control sample;
            using (Host(typeof(BusinessObjectsControl), out sample))
            {
                DataCube cube = Grid(sample).Source;
                // For each worker name, the HourSpent of all Works of every Worker with that name.
                // Workers that share a name are added together into one member.
                var expected = ((IList)cube.DataSource).Cast<Worker>().GroupBy(w => w.Name)
                    .ToDictionary(g => g.Key, g => (double)g.SelectMany(w => w.Works.Cast<Work>()).Sum(w => w.HourSpent));
                DataCubeView workers = Slice(cube, ViewDimension.XDimension);
                Assert.Equal(expected.Count, workers.Count);
                foreach (DataRowView worker in workers)
                    Assert.Equal(expected[(string)worker["Worker"]], (double)worker["Hour spent"]);
            }
        }

        [Fact]
        public void PreviousAndNextWalkTheSamplesSkippingFolders()
        {
            // A language other than the default one keeps the start-up language prompt away.
            Language.CurrentLanguage = new Language();
            try
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    Application.DoEvents();
                    TreeView tree = (TreeView)form.Controls.Find("treeView1", true).Single();
                    ToolStrip bar = form.Controls.Find("tabPanel", true).Single().Controls.OfType<ToolStrip>().Single();
                    Func<string, ToolStripItem> button = text => bar.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
                    // The first sample is selected at start, so Previous begins disabled.
                    Assert.Equal("Getting Started", tree.SelectedNode.Text);
                    Assert.False(button("< Previous").Enabled);

                    button("Next >").PerformClick();
                    Assert.Equal("Grid styles use", tree.SelectedNode.Text);
                    // Selects a child of a top-level folder. Next must then cross into the
                    // following folder's first sample, not land on the folder node.
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Custom cell drawing");
                    button("Next >").PerformClick();
                    Assert.Equal("ADO.NET sources", tree.SelectedNode.Text);
                    button("< Previous").PerformClick();
                    Assert.Equal("Custom cell drawing", tree.SelectedNode.Text);
                    ChartSamplesTests.AssertBorderOnlyAtTheEdge((Label)form.Controls.Find("descriptionLabel", true).Single());
                }
            }
            finally
            {
                // Puts the default back so later tests see the start-up language state.
                Language.CurrentLanguage = Language.DefaultLanguage;
            }
        }

        /// <summary>
        /// Builds a DataCubeLayout with at most one item per area, each expression doubling as its
        /// caption and inserted as given. For example, Layout("A", null, "B") gives YDimensions
        /// holding Item A, an empty XDimensions and Facts holding Item B.
        /// </summary>
        internal static string Layout(string y, string x, string fact)
        {
            Func<string, string, string> area = (name, expression) => "<" + name + ">" +
                (expression == null ? "" : "<Item Expression=\"" + expression + "\" Caption=\"" + expression + "\" />") + "</" + name + ">";
            return "<root><DataCubeLayout>" + area("YDimensions", y) + area("XDimensions", x) + area("Facts", fact) + "</DataCubeLayout></root>";
        }

        [Fact]
        public void AnUnreadableFieldIsReportedOnRecalculate()
        {
            Control sample;
            using (Host(typeof(BusinessObjectsControl), out sample))
            {
                var grid = Grid(sample);
                // The recalculate button is found inside the grid's own toolbar.
                ToolStripItem recalculate = ((ToolStrip)grid.Controls.Find("toolBar", true).Single()).Items["tsbRecalculate"];
                // Work has no Missing member, and the next layout leaves a parenthesis open.
                // Setting either layout does not throw; only the recalculation does.
                grid.Source.Layout = Layout("Works.Missing", null, "Works.HourSpent");
                Assert.Throws<CalculateException>(() => recalculate.PerformClick());
                grid.Source.Layout = Layout("getMonth(Works.Date", null, "Works.HourSpent");
                Assert.Throws<CalculateException>(() => recalculate.PerformClick());
            }
        }

        [Fact]
        public void FilesOfTheFolderAreCountedByKindAndYear()
        {
            // A fresh folder with a unique name, so that only the four files below are counted.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Each entry gives name, last-write year and size in bytes. .txt: 2048+1024+1024 =
            // 4096 B = 4 KB in 3 files; .xml: 3072 B = 3 KB. 2020: 2048+1024 = 3 KB in 2 files;
            // 2021: 1024+3072 = 4 KB.
            foreach (var file in new[] { Tuple.Create("a.txt", 2020, 2048), Tuple.Create("b.txt", 2020, 1024), Tuple.Create("c.txt", 2021, 1024), Tuple.Create("d.xml", 2021, 3072) })
            {
                string path = Path.Combine(folder, file.Item1);
                File.WriteAllBytes(path, new byte[file.Item3]);
                File.SetLastWriteTime(path, new DateTime(file.Item2, 6, 1));
            }
            string current = Directory.GetCurrentDirectory();
            // Set before the sample is created, so that the folder the sample reads is this one.
            Directory.SetCurrentDirectory(folder);
            try
            {
                Control sample;
                using (Host(typeof(BusinessObjectsControl1), out sample))
                {
                    DataCube cube = Grid(sample).Source;
                    // Joins both facts into one "n files, m KB" string per member, so each axis is
                    // compared in a single assertion.
                    Func<ViewDimension, string, Dictionary<string, string>> totals = (dimension, member) => Slice(cube, dimension).Cast<DataRowView>()
                        .ToDictionary(r => Convert.ToString(r[member]), r => r["Files"] + " files, " + r["Size, KB"] + " KB");
                    Assert.Equal(new Dictionary<string, string> { { ".txt", "3 files, 4 KB" }, { ".xml", "1 files, 3 KB" } }, totals(ViewDimension.YDimension, "File kind"));
                    Assert.Equal(new Dictionary<string, string> { { "2020", "2 files, 3 KB" }, { "2021", "2 files, 4 KB" } }, totals(ViewDimension.XDimension, "Last written"));
                }
            }
            finally
            {
                // The previous folder is restored before the temp folder and its files are
                // deleted.
                Directory.SetCurrentDirectory(current);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ChosenStyleSheetAndPainterGoToTheGrid()
        {
            Control sample;
            using (Host(typeof(StylesControl), out sample))
            {
                var grid = Grid(sample);
                ListBox styles = (ListBox)sample.Controls.Find("stylesListBox", true).Single();
                styles.SelectedItem = styles.Items.Cast<object>().Single(i => i.ToString() == "Gradient 2");
                CellStyle caption = null;
                // Keeps the style of the last table caption drawn and leaves it unchanged for
                // every other cell type.
                grid.DrawCell += (sender, e) => caption = e.CellInfo.CellType == CellType.TableCaption ? e.CellStyle : caption;
                Repaint(sample);
                // The caption has to carry the background of the chosen sheet's caption style.
                Assert.Equal(StyleSheet.GetStyles().Single(sheet => sheet.Name == "Gradient 2").TableCaptionStyle.BackColor, caption.BackColor);

                ((RadioButton)sample.Controls.Find("xpPainterRadio", true).Single()).Checked = true;
                // Checking the XP radio button alone replaces the grid's painter.
                Assert.IsType<XPPainter>(grid.Painter);
            }
        }

        [Fact]
        public void OtherAdoTableIsReadWhenChosen()
        {
            Control sample;
            using (Host(typeof(AdoSourcesControl), out sample))
            {
                ((ListBox)sample.Controls.Find("dataCubeslistBox", true).Single()).SelectedIndex = 1;
                // Expected quantity per order year. The inner join with Customers drops order
                // lines whose customer is absent. Year.ToString matches the view's members read
                // through Convert.ToString.
                Dictionary<string, double> expected = Query("SELECT Orders.OrderDate, [Order Details].Quantity FROM [Order Details] " +
                    "INNER JOIN Orders ON [Order Details].OrderID = Orders.OrderID INNER JOIN Customers ON Orders.CustomerID = Customers.CustomerID")
                    .Rows.Cast<DataRow>().GroupBy(r => ((DateTime)r[0]).Year.ToString()).ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[1])));
                Assert.Equal(expected, Slice(Grid(sample).Source, ViewDimension.XDimension).Cast<DataRowView>()
                    .ToDictionary(r => Convert.ToString(r["Year"]), r => (double)r["Quantity"]));
            }
        }

        [Fact]
        public void GermanChosenAtStartAndInTheLocalizationSampleTranslatesThem()
        {
            // CreateSubKey opens the key or creates it, and needs write access to HKLM.
            RegistryKey settings = Registry.LocalMachine.CreateSubKey(@"Software\TalriVel\Settings");
            // The prior value, which may be null, is kept for the finally block.
            object folder = settings.GetValue("LocalizationFolder");
            // Resolved against the current folder, the test output folder set by the constructor.
            settings.SetValue("LocalizationFolder", Path.GetFullPath("../../../../../003_GarteToExamplesOlap/Localization"));
            try
            {
                using (Form1 form = new Form1())
                {
                    // Show brings up the start-up language prompt; the callback picks Deutsch in
                    // its list and confirms.
                    Dialogs.Answering(form.Show, prompt =>
                    {
                        Dialogs.All(prompt).OfType<ListBox>().Single().SelectedItem = "Deutsch";
                        Dialogs.Ok(prompt);
                    });
                    // The tree's first node shows that the chosen language took effect.
                    Assert.Equal("Erste Schritte", ((TreeView)form.Controls.Find("treeView1", true).Single()).Nodes[0].Text);
                }

                Control sample;
                using (Host(typeof(LocalizationControl), out sample))
                {
                    var texts = new List<string>();
                    Grid(sample).DrawGridItem += (sender, e) => texts.Add(e.CellInfo.Text);
                    ListBox languages = (ListBox)sample.Controls.Find("listBox1", true).Single();
                    // The first language gives the English total caption.
                    languages.SelectedIndex = 0;
                    Repaint(sample);
                    Assert.Contains("Grand Total", texts);
                    languages.SelectedIndex = languages.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Deutsch");
                    texts.Clear();
                    Repaint(sample);
                    Assert.Contains("Gesamtsumme", texts);
                }
            }
            finally
            {
                // Restores the language, then either removes the registry value or writes the old
                // one back, depending on whether it existed before.
                Language.CurrentLanguage = Language.DefaultLanguage;
                if (folder == null)
                    settings.DeleteValue("LocalizationFolder");
                else
                    settings.SetValue("LocalizationFolder", folder);
                settings.Close();
            }
        }
    }
}
