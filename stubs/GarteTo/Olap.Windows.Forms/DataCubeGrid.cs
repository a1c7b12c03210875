// Stand-in for the product library's pivot grid: shows its cube's table, painted with the cube's
// style sheet and the grid's painter, and offers the cube's commands.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarteTo.Framework.Data;
using GarteTo.Olap;

namespace GarteTo.Olap.Windows.Forms
{
    /// <summary>
    /// When a changed cube is calculated again: at the next paint (Deferred), at once
    /// (Calculate), or at once and also when its source list is edited (Automatic).
    /// </summary>
    public enum CalculationMode
    {
        Deferred,
        Calculate,
        Automatic
    }

    public class DataCubeGrid : UserControl
    {
        private readonly TableView table;
        private DataCube source;
        private Painter painter = new ProfessionalPainter();
        private bool calculationPending;
        private IBindingList sourceList;
        private List<CellInfo> cells = new List<CellInfo>();
        private int[] widths = new int[0];
        private int[] heights = new int[0];
        private CellInfo activeCell;
        private DataCubePrintSettings printSettings = new DataCubePrintSettings();

        public DataCubeGrid()
        {
            AutoRecalculate = true;
            CalculationMode = CalculationMode.Calculate;
            table = new TableView(this) { Dock = DockStyle.Fill };
            Controls.Add(table);
        }

        public event CellEventHandler CellClick;
        public event DrawCellEventHandler DrawCell;
        public event DrawGridItemEventHandler DrawGridItem;

        public bool ShowToolBar { get; set; }

        /// <summary>
        /// Whether a change of the cube calculates it again; otherwise Recalculate does.
        /// </summary>
        public bool AutoRecalculate { get; set; }

        public CalculationMode CalculationMode { get; set; }

        public Painter Painter
        {
            get { return painter; }
            set
            {
                painter = value ?? new ProfessionalPainter();
                table.Invalidate();
            }
        }

        public DataCube Source
        {
            get { return source; }
            set
            {
                if (source != null)
                    source.DataCubeChanged -= source_DataCubeChanged;
                source = value;
                if (source != null)
                    source.DataCubeChanged += source_DataCubeChanged;
                activeCell = null;
                cells.Clear();
                calculationPending = true;
                table.Invalidate();
            }
        }

        private void source_DataCubeChanged(object sender, EventArgs e)
        {
            if (!AutoRecalculate)
                return;
            if (CalculationMode == CalculationMode.Deferred)
            {
                calculationPending = true;
                table.Invalidate();
            }
            else
                Recalculate();
        }

        public void Recalculate()
        {
            calculationPending = false;
            if (sourceList != null)
                sourceList.ListChanged -= sourceList_ListChanged;
            sourceList = null;
            if (source != null)
            {
                source.Calculate();
                if (CalculationMode == CalculationMode.Automatic)
                {
                    sourceList = ListSource.GetItems(source.DataSource, null) as IBindingList;
                    if (sourceList != null)
                        sourceList.ListChanged += sourceList_ListChanged;
                }
            }
            RefreshDataCubeGrid();
        }

        private void sourceList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (AutoRecalculate)
                Recalculate();
        }

        /// <summary>
        /// Lays the table out again from the cube's last calculation, in the current language and
        /// style, and repaints it.
        /// </summary>
        public void RefreshDataCubeGrid()
        {
            int rows = 0, columns = 0;
            cells = source == null ? new List<CellInfo>() : source.BuildTable(out rows, out columns);
            widths = Enumerable.Repeat(40, columns).ToArray();
            heights = Enumerable.Repeat(20, rows).ToArray();
            foreach (CellInfo cell in cells.OrderBy(c => c.ColumnSpan))
            {
                Size size = TextRenderer.MeasureText(CellText(cell), StyleFor(cell).Font);
                int missing = size.Width + 12 - Enumerable.Range(cell.Column, cell.ColumnSpan).Sum(c => widths[c]);
                for (int c = 0; missing > 0 && c < cell.ColumnSpan; c++)
                {
                    int share = missing / (cell.ColumnSpan - c);
                    widths[cell.Column + c] += share;
                    missing -= share;
                }
                if (cell.RowSpan == 1)
                    heights[cell.Row] = Math.Max(heights[cell.Row], size.Height + 6);
            }
            table.AutoScrollMinSize = new Size(widths.Sum(), heights.Sum());
            table.Invalidate();
        }

        public void SetAllCollapsed(bool collapsed)
        {
            if (source == null)
                return;
            source.SetAllCollapsed(collapsed);
            RefreshDataCubeGrid();
        }

        #region Cells

        private static string CellText(CellInfo cell)
        {
            bool expandable = (cell.CellType == CellType.XDimension || cell.CellType == CellType.YDimension) && !cell.IsTotal
                && (cell.XFieldItem ?? cell.YFieldItem).Items.Count > 0;
            return expandable ? ((cell.XFieldItem ?? cell.YFieldItem).Collapsed ? "+ " : "- ") + cell.Text : cell.Text;
        }

        private CellStyle StyleFor(CellInfo cell)
        {
            if (activeCell != null && activeCell.Row == cell.Row && activeCell.Column == cell.Column)
                return source.GetStyleSheet().ActiveCellStyle;
            return source.GetStyle(cell);
        }

        private Rectangle CellBounds(CellInfo cell)
        {
            return new Rectangle(widths.Take(cell.Column).Sum(), heights.Take(cell.Row).Sum(),
                Enumerable.Range(cell.Column, cell.ColumnSpan).Sum(c => widths[c]), Enumerable.Range(cell.Row, cell.RowSpan).Sum(r => heights[r]));
        }

        /// <summary>
        /// The cell as the events see it: counted from the first visible row and column.
        /// </summary>
        private CellInfo Visible(CellInfo cell)
        {
            Point scroll = table.AutoScrollPosition;
            int rowShift = 0, columnShift = 0;
            for (int y = 0; rowShift < heights.Length - 1 && y + heights[rowShift] <= -scroll.Y; rowShift++)
                y += heights[rowShift];
            for (int x = 0; columnShift < widths.Length - 1 && x + widths[columnShift] <= -scroll.X; columnShift++)
                x += widths[columnShift];
            return cell.Shifted(rowShift, columnShift);
        }

        private void PaintCells(Graphics graphics, Rectangle clip)
        {
            if (calculationPending)
                Recalculate();
            StyleSheet sheet = source == null ? null : source.GetStyleSheet();
            foreach (CellInfo cell in cells)
            {
                Rectangle bounds = CellBounds(cell);
                if (!bounds.IntersectsWith(clip))
                    continue;
                CellInfo visible = Visible(cell);
                DrawCellEventArgs drawCell = new DrawCellEventArgs(visible, StyleFor(cell));
                if (DrawCell != null)
                    DrawCell(this, drawCell);
                CellStyle style = drawCell.CellStyle ?? StyleFor(cell);
                DrawGridItemEventArgs drawItem = new DrawGridItemEventArgs(graphics, bounds, visible, style);
                if (DrawGridItem != null)
                    DrawGridItem(this, drawItem);
                if (!drawItem.Handled)
                    painter.DrawCell(graphics, bounds, style, cell.CellType == CellType.Fact ? sheet.FactBorder : sheet.DimensionBorder,
                        CellText(cell), cell.CellType == CellType.Fact);
            }
        }

        /// <summary>
        /// Clicking a cell makes it the active cell; clicking the sign of a member that has
        /// members under it collapses or expands it.
        /// </summary>
        private void ClickCell(Point location)
        {
            CellInfo cell = cells.FirstOrDefault(c => CellBounds(c).Contains(location));
            if (cell == null)
                return;
            activeCell = cell;
            FieldItem member = cell.CellType == CellType.XDimension ? cell.XFieldItem : cell.CellType == CellType.YDimension ? cell.YFieldItem : null;
            if (member != null && !cell.IsTotal && member.Items.Count > 0 && location.X - CellBounds(cell).Left < 16)
            {
                member.Collapsed = !member.Collapsed;
                activeCell = null;
                RefreshDataCubeGrid();
            }
            table.Invalidate();
            if (CellClick != null)
                CellClick(this, new CellEventArgs(Visible(cell)));
        }

        private class TableView : ScrollableControl
        {
            private readonly DataCubeGrid grid;

            public TableView(DataCubeGrid grid)
            {
                this.grid = grid;
                AutoScroll = true;
                BackColor = Color.White;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
                Rectangle clip = e.ClipRectangle;
                clip.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
                grid.PaintCells(e.Graphics, clip);
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                grid.ClickCell(new Point(e.X - AutoScrollPosition.X, e.Y - AutoScrollPosition.Y));
            }

            protected override void OnScroll(ScrollEventArgs se)
            {
                base.OnScroll(se);
                Invalidate();
            }
        }

        #endregion

        #region Commands

        private static string AskFile(FileDialog dialog, string filter, string name)
        {
            using (dialog)
            {
                dialog.Filter = filter;
                dialog.FileName = name;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Reads a layout file into the cube.
        /// </summary>
        public void Open()
        {
            string file = source == null ? null : AskFile(new OpenFileDialog(), "Layout files (*.xml)|*.xml|All files (*.*)|*.*", "");
            if (file == null)
                return;
            source.Layout = File.ReadAllText(file);
            source.RaiseDataCubeChanged();
        }

        public void Save()
        {
            string file = source == null ? null : AskFile(new SaveFileDialog(), "Layout files (*.xml)|*.xml|All files (*.*)|*.*", source.Caption);
            if (file != null)
                File.WriteAllText(file, source.Layout);
        }

        public void ExportToHtml()
        {
            string file = source == null ? null : AskFile(new SaveFileDialog(), "HTML files (*.html)|*.html", source.Caption);
            if (file != null)
                source.ExportToHtml(file);
        }

        public void ExportToExcel()
        {
            string file = source == null ? null : AskFile(new SaveFileDialog(), "Excel files (*.xls)|*.xls", source.Caption);
            if (file != null)
                source.ExportToExcel(file);
        }

        public void ExportToPdf()
        {
            if (source == null)
                return;
            using (GarteTo.Olap.Export.Pdf.PdfExportSettingsDialog dialog = new GarteTo.Olap.Export.Pdf.PdfExportSettingsDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                string file = AskFile(new SaveFileDialog(), "PDF files (*.pdf)|*.pdf", source.Caption);
                if (file != null)
                    source.ExportToPdf(file, dialog.ExportSettings);
            }
        }

        public void PrintPreview()
        {
            if (source != null)
                source.PrintPreview(printSettings);
        }

        public void Print()
        {
            if (source != null)
                source.Print(printSettings);
        }

        public void ShowPrintSettingsDialog()
        {
            using (PrintSettingsDialog dialog = new PrintSettingsDialog())
            {
                dialog.PrintSettings = printSettings;
                if (dialog.ShowDialog() == DialogResult.OK)
                    printSettings = dialog.PrintSettings;
            }
        }

        /// <summary>
        /// The layout dialog: moves the cube's fields between its areas.
        /// </summary>
        public void ShowWizardDialog()
        {
            if (source == null)
                return;
            using (LayoutDialog dialog = new LayoutDialog(source))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    source.RaiseDataCubeChanged();
            }
        }

        #endregion
    }
}
