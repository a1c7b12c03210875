// Stand-in for the product library's pivot table cells and the events raised for them.
using System;
using System.Drawing;

namespace GarteTo.Olap
{
    public enum CellType
    {
        TableCaption,
        FieldCaption,
        XDimension,
        YDimension,
        Fact
    }

    /// <summary>
    /// Where a cell is and what it shows. Row and Column count from the first visible row and
    /// column, which are RowShift and ColumnShift in the whole table.
    /// </summary>
    public class CellInfo
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public int RowShift { get; set; }
        public int ColumnShift { get; set; }
        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }
        public CellType CellType { get; set; }

        /// <summary>
        /// A total member, or a fact in a total row or column.
        /// </summary>
        public bool IsTotal { get; set; }

        /// <summary>
        /// The dimension field of a member or field caption, or the fact of a fact cell.
        /// </summary>
        public Field Field { get; set; }

        public FieldItem XFieldItem { get; set; }
        public FieldItem YFieldItem { get; set; }
        public string Text { get; set; }

        internal CellInfo Shifted(int rowShift, int columnShift)
        {
            CellInfo cell = (CellInfo)MemberwiseClone();
            cell.Row -= rowShift;
            cell.Column -= columnShift;
            cell.RowShift = rowShift;
            cell.ColumnShift = columnShift;
            return cell;
        }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(CellInfo cellInfo)
        {
            CellInfo = cellInfo;
        }

        public CellInfo CellInfo { get; private set; }
    }

    public delegate void CellEventHandler(object sender, CellEventArgs e);

    /// <summary>
    /// Raised before a cell is drawn; a handler may give it another style.
    /// </summary>
    public class DrawCellEventArgs : CellEventArgs
    {
        public DrawCellEventArgs(CellInfo cellInfo, CellStyle cellStyle)
            : base(cellInfo)
        {
            CellStyle = cellStyle;
        }

        public CellStyle CellStyle { get; set; }
    }

    public delegate void DrawCellEventHandler(object sender, DrawCellEventArgs e);

    /// <summary>
    /// Raised when a cell is about to be painted; a handler that paints it itself sets Handled.
    /// </summary>
    public class DrawGridItemEventArgs : CellEventArgs
    {
        public DrawGridItemEventArgs(Graphics graphics, Rectangle bounds, CellInfo cellInfo, CellStyle cellStyle)
            : base(cellInfo)
        {
            Graphics = graphics;
            Bounds = bounds;
            CellStyle = cellStyle;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public CellStyle CellStyle { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void DrawGridItemEventHandler(object sender, DrawGridItemEventArgs e);
}
