using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using GarteTo.Examples.Olap;
using GarteTo.Examples.Olap.CellSourceRows;
using GarteTo.Examples.Olap.CustomAggregation;
using GarteTo.Examples.Olap.CustomFunction;
using GarteTo.Examples.Olap.CustomGrouping;
using GarteTo.Examples.Olap.DataCubeView;
using GarteTo.Examples.Olap.Expressions;
using GarteTo.Examples.Olap.Printing;
using GarteTo.Framework.Expressions;
using GarteTo.Olap;
using Xunit;
using static GarteTo.Tests.OlapSamplesTests;

namespace GarteTo.Tests
{
    public class OlapFeaturesTests
    {
        private const string SalesRows = "FROM (((Categories INNER JOIN Products ON Categories.CategoryID = Products.CategoryID) " +
            "INNER JOIN [Order Details] ON Products.ProductID = [Order Details].ProductID) " +
            "INNER JOIN Orders ON [Order Details].OrderID = Orders.OrderID)";

        public OlapFeaturesTests()
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath));
        }

        private static Dictionary<string, double> Totals(DataCubeView view, string member, string fact)
        {
            return view.Cast<DataRowView>().ToDictionary(r => Convert.ToString(r[member]), r => (double)r[fact]);
        }

        [Fact]
        public void ClickingACellShowsItsPlaceAndSourceRowsWhoseEditsReachTheCube()
        {
            Control sample;
            using (Host(typeof(CellSourceRowsControl), out sample))
            {
                var grid = Grid(sample);
                Rectangle bounds = Rectangle.Empty;
                CellInfo clicked = null;
                grid.DrawGridItem += (sender, e) =>
                {
                    if (clicked == null && e.CellInfo.CellType == CellType.Fact && !e.CellInfo.IsTotal && e.CellInfo.Text != "")
                    {
                        clicked = e.CellInfo;
                        bounds = e.Bounds;
                    }
                };
                Repaint(sample);
                Action click = () => typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Table(sample),
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0) });
                click();

                string category = (string)clicked.YFieldItem.Value, country = (string)clicked.XFieldItem.Value;
                StatusBar.StatusBarPanelCollection panels = ((StatusBar)sample.Controls.Find("statusBar1", true).Single()).Panels;
                Assert.Equal("'" + country + "' : '" + category + "'", panels["itemCoordinateStatusBarPanel"].Text);
                Assert.Equal("Cell value = " + clicked.Text, panels["cellValueStatusBarPanel"].Text);
                Assert.Equal("Field = Quantity", panels["fieldCaptionStatusBarPanel"].Text);
                DataGrid dataGrid = (DataGrid)sample.Controls.Find("dataGrid1", true).Single();
                List<DataRowView> rows = ((IEnumerable)dataGrid.DataSource).Cast<DataRowView>().ToList();
                Assert.All(rows, r => Assert.Equal(category + "/" + country, r["CategoryName"] + "/" + r["Country"]));
                double total = rows.Sum(r => (double)r["Quantity"]);
                Assert.Equal(clicked.Text, total.ToString("#,0.##"));

                // Here the input data can be changed: a quantity edited in the rows, then Recalculate.
                int quantity = dataGrid.BindingContext[dataGrid.DataSource].GetItemProperties().IndexOf(
                    dataGrid.BindingContext[dataGrid.DataSource].GetItemProperties()["Quantity"]);
                dataGrid[0, quantity] = (double)rows[0]["Quantity"] + 10;
                dataGrid.BindingContext[dataGrid.DataSource].EndCurrentEdit();
                ((ToolStrip)grid.Controls.Find("toolBar", true).Single()).Items["tsbRecalculate"].PerformClick();
                clicked = null;
                Repaint(sample);
                click();
                Assert.Equal("Cell value = " + (total + 10), panels["cellValueStatusBarPanel"].Text);
            }
        }

        [Fact]
        public void DataCubeViewShowsTheSliceTheRadioButtonsChoose()
        {
            Control sample;
            using (Host(typeof(DataCubeViewControl), out sample))
            {
                DataTable rows = Query("SELECT Categories.CategoryName, Orders.OrderDate, [Order Details].Quantity " + SalesRows);
                DataCubeView view = (DataCubeView)((DataGrid)sample.Controls.Find("dataGrid1", true).Single()).DataSource;
                Assert.Equal(rows.Rows.Cast<DataRow>().GroupBy(r => ((DateTime)r[1]).Year.ToString()).ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[2]))),
                    Totals(view, "Year", "Quantity"));
                ((RadioButton)sample.Controls.Find("yDimensionRadioButton", true).Single()).Checked = true;
                Assert.Equal(rows.Rows.Cast<DataRow>().GroupBy(r => (string)r[0]).ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[2]))),
                    Totals(view, "Category", "Quantity"));
            }
        }

        [Fact]
        public void ExpressionFactIsQuantityTimesPriceLessDiscountPerYear()
        {
            Control sample;
            using (Host(typeof(ExpressionsControl), out sample))
            {
                var expected = Query("SELECT Orders.OrderDate, [Order Details].Quantity, [Order Details].UnitPrice, [Order Details].Discount " + SalesRows)
                    .Rows.Cast<DataRow>().GroupBy(r => ((DateTime)r[0]).Year.ToString())
                    .ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[1]) * Convert.ToDouble(r[2]) * (1 - Convert.ToDouble(r[3]))));
                var actual = Totals(Slice(Grid(sample).Source, ViewDimension.XDimension), "Year", "Total");
                Assert.Equal(expected.Keys.OrderBy(k => k), actual.Keys.OrderBy(k => k));
                foreach (string year in expected.Keys)
                    Assert.Equal(expected[year], actual[year], 6);
            }
        }

        [Fact]
        public void CustomFunctionGivesEachPriceInFourCurrencies()
        {
            Control sample;
            using (Host(typeof(CustomFunctionControl), out sample))
            {
                DataCubeView products = Slice(Grid(sample).Source, ViewDimension.YDimension);
                Assert.Equal(77, products.Count);
                Assert.Equal(21.35, (double)products.Cast<DataRowView>().Single(p => (string)p["Product"] == "Chef Anton's Gumbo Mix")["USD"]);
                foreach (DataRowView product in products)
                {
                    Assert.Equal((double)product["USD"] * 0.92, (double)product["EUR"], 9);
                    Assert.Equal((double)product["USD"] * 0.79, (double)product["GBP"], 9);
                    Assert.Equal((double)product["USD"] * 151.5, (double)product["JPY"], 9);
                }
            }
        }

        [Fact]
        public void ConvertCurencyRejectsMissingRatesAndArguments()
        {
            ConvertCurencyFunction function = new ConvertCurencyFunction();
            function.AddCurrencyExchangeRate("USD", "EUR", 0.5);
            Assert.Equal(20.0, function.Evaluate("ConvertCurency", "EUR", "USD", 10.0));
            Assert.Throws<CalculateException>(() => function.Evaluate("ConvertCurency", "USD", "GBP", 10.0));
            Assert.Throws<CalculateException>(() => function.Evaluate("ConvertCurency", "USD", "EUR"));
            Assert.Throws<CalculateException>(() => function.Evaluate("ConvertCurency", "USD", null, 10.0));
        }

        [Fact]
        public void ExcelExportHoldsTheTableWithFactsAsNumbers()
        {
            Control sample;
            using (Host(typeof(PrintingControl), out sample))
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
                Grid(sample).Source.ExportToExcel(file);
                XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                List<XElement> rows = XDocument.Load(file).Descendants(ss + "Row").ToList();
                File.Delete(file);
                Assert.Equal("Purchases", rows[0].Value);
                XElement total = rows.Single(r => r.Elements(ss + "Cell").First().Value == "Grand Total");
                double quantity = Query("SELECT SUM(Quantity) FROM [Order Details]").Rows[0][0] is long q ? q : 0;
                Assert.Contains(total.Descendants(ss + "Data"), d => (string)d.Attribute(ss + "Type") == "Number" && d.Value == quantity.ToString());
            }
        }

        [Fact]
        public void CustomAggregateCountsValuesAboveTheBound()
        {
            Control sample;
            using (Host(typeof(CustomAggregationControl), out sample))
            {
                DataTable rows = Query("SELECT Orders.OrderDate, [Order Details].Quantity " + SalesRows);
                DataCube cube = Grid(sample).Source;
                foreach (int bound in new[] { 15, 40 })
                {
                    ((NumericUpDown)sample.Controls.Find("numericUpDown", true).Single()).Value = bound;
                    Assert.Equal(rows.Rows.Cast<DataRow>().GroupBy(r => ((DateTime)r[0]).Year.ToString())
                        .ToDictionary(g => g.Key, g => (double)g.Count(r => Convert.ToDouble(r[1]) > bound)),
                        Totals(Slice(cube, ViewDimension.XDimension), "Year", "Orders above the bound"));
                }
            }
        }

        [Fact]
        public void CountriesAreGroupedByPartOfTheWorld()
        {
            Control sample;
            using (Host(typeof(CustomGroupingControl), out sample))
            {
                var groups = Slice(Grid(sample).Source, ViewDimension.YDimension).Cast<DataRowView>()
                    .ToDictionary(r => (string)r["Country"], r => (string)r["Part of world"]);
                Assert.Equal("America", groups["Brazil"]);
                Assert.Equal("Asia", groups["Singapore"]);
                Assert.Equal("Europe", groups["Sweden"]);
                Assert.Equal("Australia", groups["Australia"]);
            }
        }
    }
}
