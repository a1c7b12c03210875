// Stand-in for the Krypton toolkit's global palette: the colours and fonts its controls read,
// taken from the system's own.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteContentStyle
    {
        LabelBoldControl,
        ListItem
    }

    public enum PaletteState
    {
        Normal,
        Tracking
    }

    public class KryptonColorTable : ProfessionalColorTable
    {
        public Color MenuStripText
        {
            get { return SystemColors.MenuText; }
        }
    }

    public class PaletteBase
    {
        private readonly KryptonColorTable colorTable = new KryptonColorTable();

        public KryptonColorTable ColorTable
        {
            get { return colorTable; }
        }

        /// <summary>
        /// Bold for the bold styles, the dialog font otherwise.
        /// </summary>
        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state)
        {
            return style == PaletteContentStyle.LabelBoldControl
                ? new Font(SystemFonts.DialogFont, FontStyle.Bold) : SystemFonts.DialogFont;
        }
    }

    public static class KryptonManager
    {
        private static readonly PaletteBase currentGlobalPalette = new PaletteBase();

        public static PaletteBase CurrentGlobalPalette
        {
            get { return currentGlobalPalette; }
        }
    }
}
