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
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarteTo.Tests
{
    public class OlapSamplesTests
    {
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
            return sample.Controls.Find("dataCubeGrid1", true).OfType<GarteTo.Examples.Olap.Controls.DataCubeGrid>().Single();
        }

        /// <summary>
        /// The library grid's table, which the grids paint and the user clicks.
        /// </summary>
        internal static Control Table(Control sample)
        {
            return sample.Controls.Find("dataCubeGrid1", true).OfType<GarteTo.Olap.Windows.Forms.DataCubeGrid>().Single()
                .Controls.OfType<ScrollableControl>().Single(c => !(c is ToolStrip));
        }

        internal static void Repaint(Control sample)
        {
            Table(sample).Invalidate();
            Application.DoEvents();
        }

        internal static DataCubeView Slice(DataCube cube, ViewDimension dimension)
        {
            return new DataCubeView(null) { DataCube = cube, PrimaryDimension = dimension };
        }

        internal static DataTable Query(string sql)
        {
            DataTable table = new DataTable();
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
                var drawn = new List<Tuple<CellInfo, CellStyle>>();
                grid.DrawCell += (sender, e) => drawn.Add(Tuple.Create(e.CellInfo, e.CellStyle));
                Repaint(sample);

                var facts = drawn.Where(d => d.Item1.CellType == CellType.Fact && grid.Source.GetValueByCell(d.Item1) != null).ToList();
                Assert.Contains(facts, d => (double)grid.Source.GetValueByCell(d.Item1) > 100);
                Assert.Contains(facts, d => (double)grid.Source.GetValueByCell(d.Item1) <= 100);
                foreach (var fact in facts)
                    Assert.Equal((double)grid.Source.GetValueByCell(fact.Item1) > 100, fact.Item2.BackColor == Color.Red && fact.Item2.Font.Bold);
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
                    Assert.Equal("Getting Started", tree.SelectedNode.Text);
                    Assert.False(button("< Previous").Enabled);

                    button("Next >").PerformClick();
                    Assert.Equal("Grid styles use", tree.SelectedNode.Text);
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "Custom cell drawing");
                    button("Next >").PerformClick();
                    Assert.Equal("ADO.NET sources", tree.SelectedNode.Text);
                    button("< Previous").PerformClick();
                    Assert.Equal("Custom cell drawing", tree.SelectedNode.Text);
                }
            }
            finally
            {
                Language.CurrentLanguage = Language.DefaultLanguage;
            }
        }

        internal static string Layout(string y, string x, string fact)
        {
            Func<string, string, string> area = (name, expression) => "<" + name + ">" +
                (expression == null ? "" : "<Item Expression=\"" + expression + "\" Caption=\"" + expression + "\" />") + "</" + name + ">";
            return "<root><DataCubeLayout>" + area("YDimensions", y) + area("XDimensions", x) + area("Facts", fact) + "</DataCubeLayout></root>";
        }

        [Fact]
        public void CubeGroupsJointRowsWithTotalsAndReportsUnknownFields()
        {
            Func<string, int[], Worker> worker = (name, hours) =>
            {
                Worker result = new Worker(name);
                for (int i = 0; i < hours.Length; i++)
                    result.Works.Add(new Work(i == 0 ? "Learning" : "Bug fix", new DateTime(2026, 1 + i, 1), hours[i]));
                return result;
            };
            DataCube cube = new DataCube
            {
                DataSource = new ArrayList { worker("Brown", new[] { 3, 2 }), worker("Brown", new[] { 4 }), worker("Lee", new[] { 5, 1 }) },
                JointFields = new[] { "Works" },
                Layout = Layout("Works.Name", "Name", "Works.HourSpent")
            };
            var grid = new GarteTo.Olap.Windows.Forms.DataCubeGrid { Source = cube };
            grid.Recalculate();
            Func<DataCubeView, string, Dictionary<string, double>> totals = (view, field) =>
                view.Cast<DataRowView>().ToDictionary(r => (string)r[field], r => (double)r["Works.HourSpent"]);
            Assert.Equal(new Dictionary<string, double> { { "Bug fix", 3 }, { "Learning", 12 } }, totals(Slice(cube, ViewDimension.YDimension), "Works.Name"));
            Assert.Equal(new Dictionary<string, double> { { "Brown", 9 }, { "Lee", 6 } }, totals(Slice(cube, ViewDimension.XDimension), "Name"));

            cube.Layout = Layout("Works.Missing", null, "Works.HourSpent");
            Assert.Throws<CalculateException>(() => grid.Recalculate());
            cube.Layout = Layout("getMonth(Works.Date", null, "Works.HourSpent");
            Assert.Throws<CalculateException>(() => grid.Recalculate());
        }
    }
}
