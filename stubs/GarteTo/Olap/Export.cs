// Stand-in for the product library's cube exports and printing: each writes the cube's pivot table
// in the plainest form of its format.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using GarteTo.Olap.Export.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace GarteTo.Olap
{
    public partial class DataCube
    {
        internal StyleSheet GetStyleSheet()
        {
            return StyleSheet ?? StyleSheet.GetStyles()[0];
        }

        /// <summary>
        /// The style sheet's style for the kind of cell: grand totals, other totals, members,
        /// captions, and facts by row.
        /// </summary>
        internal CellStyle GetStyle(CellInfo cell)
        {
            StyleSheet sheet = GetStyleSheet();
            bool grandTotal = (cell.XFieldItem != null && cell.XFieldItem.Parent == null) || (cell.YFieldItem != null && cell.YFieldItem.Parent == null);
            switch (cell.CellType)
            {
                case CellType.TableCaption:
                    return sheet.TableCaptionStyle;
                case CellType.FieldCaption:
                    return sheet.FieldCaptionStyle;
                case CellType.XDimension:
                    return grandTotal ? sheet.MainTotalStyle : cell.IsTotal ? sheet.TotalStyle : sheet.XDimensionStyle;
                case CellType.YDimension:
                    return grandTotal ? sheet.MainTotalStyle : cell.IsTotal ? sheet.TotalStyle : sheet.YDimensionStyle;
                default:
                    return grandTotal ? sheet.MainTotalStyle : cell.IsTotal ? sheet.GroupTotalStyle
                        : cell.Row % 2 == 0 ? sheet.EvenRowFactStyle : sheet.OddRowFactStyle;
            }
        }

        private IEnumerable<IGrouping<int, CellInfo>> TableRows(out int columnCount)
        {
            int rowCount;
            return BuildTable(out rowCount, out columnCount).OrderBy(c => c.Column).GroupBy(c => c.Row).OrderBy(r => r.Key).ToList();
        }

        public void ExportToHtml(string fileName)
        {
            int columnCount;
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(Caption)).Append("</title></head><body>\n");
            if (!string.IsNullOrEmpty(Header))
                html.Append("<p>").Append(WebUtility.HtmlEncode(Header)).Append("</p>\n");
            html.Append("<table border=\"1\" cellspacing=\"0\">\n");
            foreach (IGrouping<int, CellInfo> row in TableRows(out columnCount))
            {
                html.Append("<tr>");
                foreach (CellInfo cell in row)
                    html.AppendFormat("<td rowspan=\"{0}\" colspan=\"{1}\"{2}>{3}</td>", cell.RowSpan, cell.ColumnSpan,
                        cell.CellType == CellType.Fact ? " align=\"right\"" : "", WebUtility.HtmlEncode(cell.Text));
                html.Append("</tr>\n");
            }
            html.Append("</table>\n");
            if (!string.IsNullOrEmpty(Footer))
                html.Append("<p>").Append(WebUtility.HtmlEncode(Footer)).Append("</p>\n");
            File.WriteAllText(fileName, html.Append("</body></html>\n").ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// An Excel XML spreadsheet: one worksheet, facts as numbers, spans as merged cells.
        /// </summary>
        public void ExportToExcel(string fileName)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            int columnCount;
            XElement table = new XElement(ss + "Table");
            foreach (IGrouping<int, CellInfo> row in TableRows(out columnCount))
            {
                XElement line = new XElement(ss + "Row", new XAttribute(ss + "Index", row.Key + 1));
                foreach (CellInfo cell in row)
                {
                    object value = cell.CellType == CellType.Fact ? GetValueByCell(cell) : null;
                    line.Add(new XElement(ss + "Cell", new XAttribute(ss + "Index", cell.Column + 1),
                        cell.ColumnSpan > 1 ? new XAttribute(ss + "MergeAcross", cell.ColumnSpan - 1) : null,
                        cell.RowSpan > 1 ? new XAttribute(ss + "MergeDown", cell.RowSpan - 1) : null,
                        new XElement(ss + "Data", new XAttribute(ss + "Type", value is double ? "Number" : "String"),
                            value is double ? ((double)value).ToString(CultureInfo.InvariantCulture) : cell.Text)));
                }
                table.Add(line);
            }
            XDocument document = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook", new XAttribute("xmlns", ss.NamespaceName), new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName),
                    new XElement(ss + "Worksheet", new XAttribute(ss + "Name", string.IsNullOrEmpty(Caption) ? "Sheet1" : Caption), table)));
            document.Save(fileName);
        }

        /// <summary>
        /// A PDF of the table's cells, framed, as many A4 pages as its rows need, written by
        /// PDFsharp.
        /// </summary>
        public void ExportToPdf(string fileName, PdfExportSettings settings)
        {
            int columnCount, rowCount;
            List<CellInfo> cells = BuildTable(out rowCount, out columnCount);
            float size = 9, margin = 36, rowHeight = size * 1.8F, pageWidth = 595, pageHeight = 842;
            float[] widths = new float[columnCount];
            foreach (CellInfo cell in cells.Where(c => c.ColumnSpan == 1))
                widths[cell.Column] = Math.Max(widths[cell.Column], (cell.Text ?? "").Length * size * 0.55F + 6);
            float scale = Math.Min(1, (pageWidth - 2 * margin) / Math.Max(1, widths.Sum()));
            int rowsPerPage = (int)((pageHeight - 2 * margin) / rowHeight);
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PdfFontResolver();
            XFont font = new XFont("DejaVu Sans", size * scale);
            using (PdfDocument document = new PdfDocument())
            {
                for (int first = 0; first < rowCount; first += rowsPerPage)
                {
                    using (XGraphics graphics = XGraphics.FromPdfPage(document.AddPage()))
                    {
                        foreach (CellInfo cell in cells.Where(c => c.Row >= first && c.Row < first + rowsPerPage))
                        {
                            float x = margin + widths.Take(cell.Column).Sum() * scale, width = widths.Skip(cell.Column).Take(cell.ColumnSpan).Sum() * scale;
                            float height = Math.Min(cell.RowSpan, first + rowsPerPage - cell.Row) * rowHeight;
                            float y = margin + (cell.Row - first) * rowHeight;
                            graphics.DrawRectangle(XPens.Black, x, y, width, height);
                            graphics.DrawString(cell.Text ?? "", font, XBrushes.Black, x + 3, y + rowHeight - size * 0.6F);
                        }
                    }
                }
                document.Save(fileName);
            }
        }

        /// <summary>
        /// PDFsharp finds no fonts by itself here: every family is DejaVu Sans, which comes with
        /// mono-complete.
        /// </summary>
        private class PdfFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo("DejaVuSans");
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf");
            }
        }

        /// <summary>
        /// Draws the pages of the table, one each call, scaled to the page width. The title row
        /// and the caption and X member rows start the first page, and every page as the
        /// settings say; colours are the style sheet's unless ignored. Returns whether more pages
        /// follow.
        /// </summary>
        private Func<Graphics, Rectangle, bool> CreatePageWriter(DataCubePrintSettings settings)
        {
            int rowCount, columnCount;
            List<CellInfo> cells = BuildTable(out rowCount, out columnCount);
            int firstDataRow = cells.Where(c => c.CellType == CellType.Fact || c.CellType == CellType.YDimension).Select(c => c.Row).DefaultIfEmpty(rowCount).Min();
            int next = 0;
            return (g, margins) =>
            {
                float[] widths = new float[columnCount];
                foreach (CellInfo cell in cells.Where(c => c.ColumnSpan == 1))
                    widths[cell.Column] = Math.Max(widths[cell.Column], g.MeasureString(cell.Text ?? "", GetStyle(cell).Font).Width + 8);
                float scale = Math.Min(1, margins.Width / Math.Max(1, widths.Sum()));
                GraphicsState state = g.Save();
                g.TranslateTransform(margins.Left, margins.Top);
                g.ScaleTransform(scale, scale);
                float rowHeight = 20, y = 0, bottom = margins.Height / scale;
                List<int> rows = new List<int>();
                if (next == 0 || settings.TitleOnEveryPage)
                    rows.Add(0);
                if (next == 0 || settings.FieldCaptionsOnEveryPage)
                    rows.AddRange(Enumerable.Range(1, Math.Max(0, firstDataRow - 1)));
                if (next == 0)
                    next = firstDataRow;
                int fitting = (int)((bottom - rows.Count * rowHeight) / rowHeight);
                rows.AddRange(Enumerable.Range(next, Math.Max(1, Math.Min(fitting, rowCount - next))));
                next = rows[rows.Count - 1] + 1;
                foreach (int row in rows)
                {
                    foreach (CellInfo cell in cells.Where(c => c.Row == row))
                    {
                        RectangleF bounds = new RectangleF(widths.Take(cell.Column).Sum(), y, widths.Skip(cell.Column).Take(cell.ColumnSpan).Sum(),
                            Math.Min(cell.RowSpan, rows.Count - rows.IndexOf(row)) * rowHeight);
                        CellStyle style = GetStyle(cell);
                        if (!settings.IgnoreColors && !style.BackColor.IsEmpty)
                            using (Brush back = new SolidBrush(style.BackColor))
                                g.FillRectangle(back, bounds);
                        using (Brush fore = new SolidBrush(settings.IgnoreColors || style.ForeColor.IsEmpty ? Color.Black : style.ForeColor))
                            g.DrawString(cell.Text ?? "", style.Font, fore, bounds.X + 3, bounds.Y + 3);
                        g.DrawRectangle(Pens.Gray, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    }
                    y += rowHeight;
                }
                g.Restore(state);
                return next < rowCount;
            };
        }

        /// <summary>
        /// The pages as printed on A4 at 100 dots per inch, each drawn on a bitmap: the preview
        /// needs no printer.
        /// </summary>
        internal List<Bitmap> GetPreviewPages(DataCubePrintSettings settings)
        {
            Func<Graphics, Rectangle, bool> writePage = CreatePageWriter(settings);
            List<Bitmap> pages = new List<Bitmap>();
            bool more = true;
            while (more)
            {
                Bitmap page = new Bitmap(827, 1169);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    more = writePage(g, new Rectangle(80, 80, 667, 1009));
                }
                pages.Add(page);
            }
            return pages;
        }

        /// <summary>
        /// Shows the pages as printed, scaled to the page width: Y members stay on every page.
        /// </summary>
        public void PrintPreview(DataCubePrintSettings settings)
        {
            using (Form preview = new Form { Text = "Print preview - " + Caption, ClientSize = new Size(880, 700), StartPosition = FormStartPosition.CenterScreen })
            {
                FlowLayoutPanel pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
                foreach (Bitmap page in GetPreviewPages(settings))
                    pages.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
                preview.Controls.Add(pages);
                preview.ShowDialog();
            }
        }

        /// <summary>
        /// Prints the pages on the printer the user picks.
        /// </summary>
        internal void Print(DataCubePrintSettings settings)
        {
            Func<Graphics, Rectangle, bool> writePage = CreatePageWriter(settings);
            PrintDocument document = new PrintDocument { DocumentName = Caption };
            document.PrintPage += (sender, e) => e.HasMorePages = writePage(e.Graphics, e.MarginBounds);
            using (PrintDialog dialog = new PrintDialog { Document = document })
                if (dialog.ShowDialog() == DialogResult.OK)
                    document.Print();
        }
    }
}
