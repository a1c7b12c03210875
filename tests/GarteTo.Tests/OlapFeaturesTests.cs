/*
 * Each test hosts one OLAP sample control through Host, taken with Grid, Table, Repaint, Query and
 * Slice from OlapSamplesTests by the static import. It then checks the figures the sample shows
 * against figures built independently, by running Query over the same database and grouping with
 * LINQ. SalesRows is the shared join for those queries. Other tests drive the user interface: they
 * click a cell through the reflected OnMouseClick, answer the print and export dialogs through
 * Dialogs.Answering, and read the exported spreadsheet, HTML and PDF files back.
 */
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
using GarteTo.Examples.Olap.CustomCellDrawing;
using GarteTo.Examples.Olap.GroupingViaExpressions;
using GarteTo.Examples.Olap.TimeSpan;
using GarteTo.Examples.Olap.UsingWithChart;
using GarteTo.Charts;
using GarteTo.Charts.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using System.Text.RegularExpressions;
using GarteTo.Framework.Expressions;
using GarteTo.Olap;
using Xunit;
using static GarteTo.Tests.OlapSamplesTests;

namespace GarteTo.Tests
{
    public class OlapFeaturesTests
    {
        /// <summary>
        /// A FROM clause that joins each order line to its product's category and to its order.
        /// Callers prepend a SELECT list and may append further joins, as the country test does
        /// with Customers.
        /// </summary>
        private const string SalesRows = "FROM (((Categories INNER JOIN Products ON Categories.CategoryID = Products.CategoryID) " +
            "INNER JOIN [Order Details] ON Products.ProductID = [Order Details].ProductID) " +
            "INNER JOIN Orders ON [Order Details].OrderID = Orders.OrderID)";

        /// <summary>
        /// xUnit builds a new instance for every test, so the current directory is set to the
        /// folder of the samples assembly before each test. Relative paths then resolve against
        /// that folder.
        /// </summary>
        public OlapFeaturesTests()
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath));
        }

        private static Dictionary<string, double> Totals(DataCubeView view, string member, string fact)
        {
            // Keys each view row by the member column's text. ToDictionary throws on a repeated
            // member, and the cast throws unless the fact is stored as a double.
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
                // Records only the first non-total fact cell that has text, together with its
                // bounds, so the click lands on a real figure.
                grid.DrawGridItem += (sender, e) =>
                {
                    if (clicked == null && e.CellInfo.CellType == CellType.Fact && !e.CellInfo.IsTotal && e.CellInfo.Text != "")
                    {
                        clicked = e.CellInfo;
                        bounds = e.Bounds;
                    }
                };
                // Repainting fires DrawGridItem, which fills clicked and bounds; the click that
                // follows depends on them.
                Repaint(sample);
                // OnMouseClick is protected, so it is invoked through reflection on the table at
                // the centre of the recorded cell.
                Action click = () => typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Table(sample),
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0) });
                click();

                // The cell's Y item is the category and its X item is the country, as the
                // source-row check below confirms.
                string category = (string)clicked.YFieldItem.Value, country = (string)clicked.XFieldItem.Value;
                StatusBar.StatusBarPanelCollection panels = ((StatusBar)sample.Controls.Find("statusBar1", true).Single()).Panels;
                Assert.Equal("'" + country + "' : '" + category + "'", panels["itemCoordinateStatusBarPanel"].Text);
                Assert.Equal("Cell value = " + clicked.Text, panels["cellValueStatusBarPanel"].Text);
                Assert.Equal("Field = Quantity", panels["fieldCaptionStatusBarPanel"].Text);
                DataGrid dataGrid = (DataGrid)sample.Controls.Find("dataGrid1", true).Single();
                List<DataRowView> rows = ((IEnumerable)dataGrid.DataSource).Cast<DataRowView>().ToList();
                Assert.All(rows, r => Assert.Equal(category + "/" + country, r["CategoryName"] + "/" + r["Country"]));
                double total = rows.Sum(r => (double)r["Quantity"]);
                // The source rows must add up to the cell's figure under the grid's own format:
                // for example, 1234.5 gives "1,234.5".
                Assert.Equal(clicked.Text, total.ToString("#,0.##"));

                // Here the input data can be changed: a quantity edited in the rows, then Recalculate.
                int quantity = dataGrid.BindingContext[dataGrid.DataSource].GetItemProperties().IndexOf(
                    dataGrid.BindingContext[dataGrid.DataSource].GetItemProperties()["Quantity"]);
                dataGrid[0, quantity] = (double)rows[0]["Quantity"] + 10;
                // EndCurrentEdit commits the grid edit into the source row before Recalculate
                // rebuilds the cube.
                dataGrid.BindingContext[dataGrid.DataSource].EndCurrentEdit();
                ((ToolStrip)grid.Controls.Find("toolBar", true).Single()).Items["tsbRecalculate"].PerformClick();
                // Cleared so the handler records the cell again after the repaint, with fresh
                // bounds.
                clicked = null;
                Repaint(sample);
                click();
                // The cell must rise by exactly the 10 added to one of its rows.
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
                // The default slice must hold each order year's total quantity.
                Assert.Equal(rows.Rows.Cast<DataRow>().GroupBy(r => ((DateTime)r[1]).Year.ToString()).ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[2]))),
                    Totals(view, "Year", "Quantity"));
                ((RadioButton)sample.Controls.Find("yDimensionRadioButton", true).Single()).Checked = true;
                // The same view object, read before the radio button changed, must now give the
                // per-category totals.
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
                // Each line contributes Quantity × UnitPrice × (1 − Discount), for example 10 × 20
                // × 0.95 = 190, summed per order year.
                var expected = Query("SELECT Orders.OrderDate, [Order Details].Quantity, [Order Details].UnitPrice, [Order Details].Discount " + SalesRows)
                    .Rows.Cast<DataRow>().GroupBy(r => ((DateTime)r[0]).Year.ToString())
                    .ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[1]) * Convert.ToDouble(r[2]) * (1 - Convert.ToDouble(r[3]))));
                var actual = Totals(Slice(Grid(sample).Source, ViewDimension.XDimension), "Year", "Total");
                // The sample must produce the same set of years as the query.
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
                // The Y slice has one row per product, 77 in all.
                DataCubeView products = Slice(Grid(sample).Source, ViewDimension.YDimension);
                Assert.Equal(77, products.Count);
                Assert.Equal(21.35, (double)products.Cast<DataRowView>().Single(p => (string)p["Product"] == "Chef Anton's Gumbo Mix")["USD"]);
                foreach (DataRowView product in products)
                {
                    // Each currency is a fixed multiple of the USD price, checked to 9 decimals.
                    // For example, 21.35 USD gives 19.642 EUR, 16.8665 GBP and 3234.525 JPY.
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
            // Registers only the USD and EUR pair, at 0.5.
            function.AddCurrencyExchangeRate("USD", "EUR", 0.5);
            // With this argument order the amount is divided by the registered rate: 10 / 0.5 =
            // 20.
            Assert.Equal(20.0, function.Evaluate("ConvertCurency", "EUR", "USD", 10.0));
            // The pair USD and GBP has no registered rate.
            Assert.Throws<CalculateException>(() => function.Evaluate("ConvertCurency", "USD", "GBP", 10.0));
            // The amount argument is left out here.
            Assert.Throws<CalculateException>(() => function.Evaluate("ConvertCurency", "USD", "EUR"));
            // A null currency must throw as well.
            Assert.Throws<CalculateException>(() => function.Evaluate("ConvertCurency", "USD", null, 10.0));
        }

        [Fact]
        public void CustomAggregateCountsValuesAboveTheBound()
        {
            Control sample;
            using (Host(typeof(CustomAggregationControl), out sample))
            {
                DataTable rows = Query("SELECT Orders.OrderDate, [Order Details].Quantity " + SalesRows);
                ((NumericUpDown)sample.Controls.Find("numericUpDown", true).Single()).Value = 40;
                // A line counts only when its quantity is strictly greater than 40, so a quantity
                // of exactly 40 is not counted. The per-year counts are compared as doubles.
                Assert.Equal(rows.Rows.Cast<DataRow>().GroupBy(r => ((DateTime)r[0]).Year.ToString())
                    .ToDictionary(g => g.Key, g => (double)g.Count(r => Convert.ToDouble(r[1]) > 40)),
                    Totals(Slice(Grid(sample).Source, ViewDimension.XDimension), "Year", "Orders above the bound"));
            }
        }

        [Fact]
        public void CountriesAreGroupedByPartOfTheWorld()
        {
            Control sample;
            using (Host(typeof(CustomGroupingControl), out sample))
            {
                // One row per country; ToDictionary throws if a country appears twice.
                var groups = Slice(Grid(sample).Source, ViewDimension.YDimension).Cast<DataRowView>()
                    .ToDictionary(r => (string)r["Country"], r => (string)r["Part of world"]);
                Assert.Equal("America", groups["Brazil"]);
                Assert.Equal("Asia", groups["Singapore"]);
                Assert.Equal("Europe", groups["Sweden"]);
                Assert.Equal("Australia", groups["Australia"]);
            }
        }

        [Fact]
        public void TimeSpanSumsQuantitiesByYearQuarterAndMonth()
        {
            Control sample;
            using (Host(typeof(TimeSpanControl), out sample))
            {
                // The key is year/quarter/month, where the quarter is (month + 2) / 3 in integer
                // division: May gives 7 / 3 = 2 and December gives 14 / 3 = 4.
                Assert.Equal(Query("SELECT Orders.OrderDate, [Order Details].Quantity " + SalesRows).Rows.Cast<DataRow>()
                    .GroupBy(r => { DateTime date = (DateTime)r[0]; return date.Year + "/" + ((date.Month + 2) / 3) + "/" + date.Month; })
                    .ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[1]))),
                    Slice(Grid(sample).Source, ViewDimension.YDimension).Cast<DataRowView>()
                    .ToDictionary(r => r["Year"] + "/" + r["Quarter"] + "/" + r["Month"], r => (double)r["Quantity"]));
            }
        }

        [Fact]
        public void ProductsAreGroupedByTheirFirstLetter()
        {
            Control sample;
            using (Host(typeof(GroupingViaExpressionsControl), out sample))
            {
                List<DataRowView> products = Slice(Grid(sample).Source, ViewDimension.YDimension).Cast<DataRowView>().ToList();
                // Each product's group must be its first letter.
                Assert.All(products, r => Assert.Equal(((string)r["Product"]).Substring(0, 1), r["Product group"]));
                // Per-letter sums of quantity must match the query's sums grouped the same way.
                Assert.Equal(Query("SELECT Products.ProductName, [Order Details].Quantity " + SalesRows).Rows.Cast<DataRow>()
                    .GroupBy(r => ((string)r[0]).Substring(0, 1)).ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[1]))),
                    products.GroupBy(r => (string)r["Product group"]).ToDictionary(g => g.Key, g => g.Sum(r => (double)r["Quantity"])));
            }
        }

        [Fact]
        public void ShareCellsGetTheirPieAndTotalsTheirIcon()
        {
            Control sample;
            using (Host(typeof(CustomCellDrawingControl), out sample))
            {
                var drawn = new List<Tuple<CellInfo, Rectangle, bool>>();
                // Records each cell with its bounds and whether the handler marked it Handled.
                Grid(sample).DrawGridItem += (sender, e) => drawn.Add(Tuple.Create(e.CellInfo, e.Bounds, e.Handled));
                Control table = Table(sample);
                using (Bitmap bitmap = new Bitmap(table.Width, table.Height))
                {
                    // Drawing the table to a bitmap fires DrawGridItem for every cell drawn.
                    table.DrawToBitmap(bitmap, new Rectangle(Point.Empty, table.Size));
                    var shares = drawn.Where(d => d.Item1.CellType == CellType.Fact && d.Item1.Field.ShowAsPercent && d.Item1.Text != "").ToList();
                    var totals = drawn.Where(d => (d.Item1.CellType == CellType.XDimension || d.Item1.CellType == CellType.YDimension) && d.Item1.IsTotal).ToList();
                    Assert.NotEmpty(shares);
                    Assert.NotEmpty(totals);
                    // Share cells and total headers must all be drawn by the handler (Handled),
                    // and the next line checks that no other cell is.
                    Assert.All(shares.Concat(totals), d => Assert.True(d.Item3));
                    Assert.Equal(shares.Count + totals.Count, drawn.Count(d => d.Item3));

                    // The mark beside the figure: the pie of the largest share is filled halfway
                    // through its sweep from the top; the total's icon is more than one colour.
                    Func<Rectangle, Rectangle> mark = bounds => new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - 16) / 2, 16, 16);
                    // Reads the share from the cube for the cell rather than parsing its text.
                    Func<Tuple<CellInfo, Rectangle, bool>, double> share = d => (double)Grid(sample).Source.GetValueByCell(d.Item1);
                    var largest = shares.OrderBy(share).Last();
                    // The pie starts at the top (−90°), and each share unit spans 3.6° of sweep,
                    // so 1.8° per unit reaches halfway. For example, a share of 40 gives −90 + 72
                    // = −18°.
                    double middle = (-90 + share(largest) * 1.8) * Math.PI / 180;
                    Rectangle pie = mark(largest.Item2);
                    // The pixel 5 pixels from the centre of the 16 × 16 mark, at that angle, must
                    // be OrangeRed.
                    Assert.Equal(Color.OrangeRed.ToArgb(), bitmap.GetPixel(pie.X + 8 + (int)(5 * Math.Cos(middle)), pie.Y + 8 + (int)(5 * Math.Sin(middle))).ToArgb());
                    Rectangle icon = mark(totals.First().Item2);
                    // Scans all 256 pixels of the first total's 16 × 16 mark; more than two
                    // distinct colours must appear.
                    Assert.True(Enumerable.Range(0, 256).Select(i => bitmap.GetPixel(icon.X + i % 16, icon.Y + i / 16)).Distinct().Count() > 2);
                }
            }
        }

        [Fact]
        public void PrintPreviewShowsTheTableOnItsPage()
        {
            Control sample;
            using (Host(typeof(PrintingControl), out sample))
            {
                List<Bitmap> pages = null;
                // The first dialog is accepted with OK. The preview that follows hands over the
                // images of its PictureBoxes and is then closed.
                Dialogs.Answering(((Button)sample.Controls.Find("printButton", true).Single()).PerformClick, Dialogs.Ok, preview =>
                {
                    pages = Dialogs.All(preview).OfType<PictureBox>().Select(p => (Bitmap)p.Image).ToList();
                    preview.Close();
                });
                Assert.Single(pages);
                // Some pixel on the diagonal from (100, 100) to (199, 199) must not be white, so
                // the page shows more than blank paper.
                Assert.Contains(Enumerable.Range(0, 100), i => pages[0].GetPixel(100 + i, 100 + i).ToArgb() != Color.White.ToArgb());
            }
        }

        [Fact]
        public void ExportButtonsWriteTheTableThatIsReadBack()
        {
            Control sample;
            using (Host(typeof(PrintingControl), out sample))
            {
                // Each export writes to a new temporary file. Answers for the export's own setting
                // dialogs come first, and the file dialog's answer comes last.
                Func<string, string, Action<Form>[], string> export = (button, extension, settings) =>
                {
                    string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
                    // The button then opens the file, which throws where no program is set up for it.
                    Dialogs.Answering(() => Record.Exception(((Button)sample.Controls.Find(button, true).Single()).PerformClick),
                        settings.Concat(new[] { Dialogs.File(file) }).ToArray());
                    return file;
                };
                // The grand total the exports must contain.
                double quantity = Convert.ToDouble(Query("SELECT SUM(Quantity) FROM [Order Details]").Rows[0][0]);

                XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                // Reads the export as a SpreadsheetML document and takes its rows.
                List<XElement> rows = XDocument.Load(export("toExcelButton", ".xls", new Action<Form>[0])).Descendants(ss + "Row").ToList();
                Assert.Equal("Purchases", rows[0].Value);
                // The Grand Total row is found by its first cell, and one of its numeric cells
                // must hold the quantity in default formatting.
                XElement total = rows.Single(r => r.Elements(ss + "Cell").First().Value == "Grand Total");
                Assert.Contains(total.Descendants(ss + "Data"), d => (string)d.Attribute(ss + "Type") == "Number" && d.Value == quantity.ToString());

                string html = File.ReadAllText(export("toHTMLButton", ".html", new Action<Form>[0]));
                Assert.Contains("Purchases", html);
                // The HTML writes the figure in the grid's "#,0.##" format.
                Assert.Contains(">" + quantity.ToString("#,0.##") + "<", html);

                // The PDF export asks one extra question, answered with OK, before its file
                // dialog.
                PdfDocument pdf = PdfReader.Open(export("toPdfButton", ".pdf", new Action<Form>[] { Dialogs.Ok }), PdfDocumentOpenMode.Import);
                List<string> operators = ContentReader.ReadContent(pdf.Pages[0]).OfType<COperator>().Select(o => o.Name).ToList();
                Assert.Equal(1, pdf.PageCount);
                // In PDF content, "re" draws a rectangle and "Tj" shows text. The page must hold
                // one rectangle for every HTML cell, and one text run for every rectangle.
                Assert.Equal(Regex.Matches(html, "<td").Count, operators.Count(o => o == "re"));
                Assert.Equal(operators.Count(o => o == "re"), operators.Count(o => o == "Tj"));
            }
        }

        [Fact]
        public void ChartShowsTheCubesSalesByCountry()
        {
            Control sample;
            using (Host(typeof(ChartsExample), out sample))
            {
                Series countries = ((ChartViewer)sample.Controls.Find("chartViewerXSlice", true).Single()).Chart.Series[0];
                // Adds the Customers join to reach each order's country. Sales are Quantity ×
                // UnitPrice per country, divided by 1,000,000, so 2,500,000 becomes 2.5.
                Dictionary<string, double> expected = Query("SELECT Customers.Country, [Order Details].Quantity, [Order Details].UnitPrice " + SalesRows +
                    " INNER JOIN Customers ON Orders.CustomerID = Customers.CustomerID").Rows.Cast<DataRow>().GroupBy(r => (string)r[0])
                    .ToDictionary(g => g.Key, g => g.Sum(r => Convert.ToDouble(r[1]) * Convert.ToDouble(r[2])) / 1000000);
                // One chart value per country.
                Assert.Equal(expected.Count, countries.Values.Count);
                foreach (SeriesValue value in countries.Values)
                    Assert.Equal(expected[(string)value.Argument], value.Value, 9);
            }
        }
    }
}
