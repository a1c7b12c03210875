// Stand-in for the product library's pivot grid painters: each draws a cell's background its own
// way, then the text and the border lines.
using System.Drawing;
using System.Drawing.Drawing2D;
using GarteTo.Olap;

namespace GarteTo.Olap.Windows.Forms
{
    public abstract class Painter
    {
        protected static Color BackColor(CellStyle style)
        {
            return style.BackColor.IsEmpty ? Color.White : style.BackColor;
        }

        public virtual void DrawCell(Graphics graphics, Rectangle bounds, CellStyle style, CellBorder border, string text, bool alignRight)
        {
            DrawBackground(graphics, bounds, style);
            using (Brush brush = new SolidBrush(style.ForeColor.IsEmpty ? Color.Black : style.ForeColor))
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                format.Alignment = alignRight ? StringAlignment.Far : StringAlignment.Near;
                graphics.DrawString(text ?? "", style.Font, brush, RectangleF.Inflate(bounds, -3, 0), format);
            }
            using (Pen horizontal = new Pen(border.HorizontalLineColor.IsEmpty ? Color.LightGray : border.HorizontalLineColor))
            using (Pen vertical = new Pen(border.VerticalLineColor.IsEmpty ? Color.LightGray : border.VerticalLineColor))
            {
                graphics.DrawLine(horizontal, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                graphics.DrawLine(vertical, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            }
        }

        protected abstract void DrawBackground(Graphics graphics, Rectangle bounds, CellStyle style);
    }

    /// <summary>
    /// A gradient from the back colour to the gradient colour, in the style's direction.
    /// </summary>
    public class ProfessionalPainter : Painter
    {
        protected override void DrawBackground(Graphics graphics, Rectangle bounds, CellStyle style)
        {
            Color end = style.GradientBackColor.IsEmpty ? BackColor(style) : style.GradientBackColor;
            using (Brush brush = new LinearGradientBrush(bounds, BackColor(style), end, style.Gradient == Gradient.Vertical ? 90F : 0F))
                graphics.FillRectangle(brush, bounds);
        }
    }

    /// <summary>
    /// A flat back colour.
    /// </summary>
    public class OfficePainter : Painter
    {
        protected override void DrawBackground(Graphics graphics, Rectangle bounds, CellStyle style)
        {
            using (Brush brush = new SolidBrush(BackColor(style)))
                graphics.FillRectangle(brush, bounds);
        }
    }

    /// <summary>
    /// A soft vertical gradient from white into the back colour.
    /// </summary>
    public class SmoothPainter : Painter
    {
        protected override void DrawBackground(Graphics graphics, Rectangle bounds, CellStyle style)
        {
            using (Brush brush = new LinearGradientBrush(bounds, Color.White, BackColor(style), 90F))
                graphics.FillRectangle(brush, bounds);
        }
    }

    /// <summary>
    /// A flat back colour with raised edges.
    /// </summary>
    public class XPPainter : Painter
    {
        protected override void DrawBackground(Graphics graphics, Rectangle bounds, CellStyle style)
        {
            using (Brush brush = new SolidBrush(BackColor(style)))
                graphics.FillRectangle(brush, bounds);
            graphics.DrawLine(Pens.White, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
            graphics.DrawLine(Pens.White, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 1);
        }
    }
}
