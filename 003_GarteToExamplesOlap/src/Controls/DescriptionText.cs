using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using System.Drawing;

namespace GarteTo.Examples.Olap.Controls
{
	class DescriptionText : Label
	{
		public DescriptionText()
		{
			// Colours and font come from the current global Krypton palette when the label is
			// created, so later palette changes are not picked up.
			ForeColor = KryptonManager.CurrentGlobalPalette.ColorTable.MenuStripText;
			Font = KryptonManager.CurrentGlobalPalette.GetContentShortTextFont(PaletteContentStyle.ListItem, PaletteState.Tracking);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The hint must be set before base painting so the label text uses it.
			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			base.OnPaint(e);
			// One is subtracted because a pen outline covers width+1 pixels; a 100-pixel label ends
			// at x=99.
			using (Pen pen = new Pen(Color.FromArgb(236, 204, 83)))
				e.Graphics.DrawRectangle(pen, 0, 0, ClientRectangle.Right - 1, ClientRectangle.Bottom - 1);
		}
	}
}
