/*
 * A label that takes its text colour and bold font from the current global Krypton palette when
 * created, and paints its text with ClearType grid fitting before drawing a gold one-pixel border
 * over it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
 

namespace GarteTo.Examples.Charts.Controls
{
    internal class DescriptionText : Label
    {
        #region | Constructors |

        #region Public DescriptionText()

        public DescriptionText()
        {
            // The palette is read only here in the constructor, so nothing in this class updates
            // the colour or font when the palette changes later.
            ForeColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.ColorTable.MenuStripText;
            Font = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetContentShortTextFont(
                ComponentFactory.Krypton.Toolkit.PaletteContentStyle.LabelBoldControl, 
                ComponentFactory.Krypton.Toolkit.PaletteState.Normal);        
        }

        #endregion

        #endregion

        #region | Overrided Methods |

        #region protected override void OnPaint(PaintEventArgs e)

        protected override void OnPaint(PaintEventArgs e)
        {
            // This is set before base.OnPaint, so the hint is already on the Graphics when the
            // base label draws its text.
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            base.OnPaint(e);            

            // Drawn after the text so the border sits on top; minus one keeps it inside, e.g. a
            // width of 100 draws at x 99.
            using (Pen pen = new Pen(Color.FromArgb(236, 204, 83)))
                e.Graphics.DrawRectangle(pen, 0, 0, ClientRectangle.Right - 1, ClientRectangle.Bottom - 1);           
        }

        #endregion

        #endregion
    }
}
