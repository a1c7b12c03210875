// Stand-in for the Krypton toolkit's palettes: the colours and fonts its controls read, taken from
// the system's own, and the global palette that the manager applies to tool strips.
using System.ComponentModel;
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

    public enum PaletteMode
    {
        Office2010Silver
    }

    public enum PaletteModeManager
    {
        Custom
    }

    public enum InheritBool
    {
        False
    }

    public class KryptonColorTable : ProfessionalColorTable
    {
        private Color toolStripGradientBegin = Color.Empty;

        public Color MenuStripText
        {
            get { return SystemColors.MenuText; }
        }

        public override Color ToolStripGradientBegin
        {
            get { return toolStripGradientBegin.IsEmpty ? base.ToolStripGradientBegin : toolStripGradientBegin; }
        }

        internal void SetToolStripGradientBegin(Color color)
        {
            toolStripGradientBegin = color;
        }
    }

    public class PaletteBase : Component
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
            // The state is ignored, and the font comes from the system rather than from a palette
            // as in Krypton.
            return style == PaletteContentStyle.LabelBoldControl
                ? new Font(SystemFonts.DialogFont, FontStyle.Bold) : SystemFonts.DialogFont;
        }
    }

    public class PaletteToolStrip
    {
        private readonly KryptonColorTable colorTable;

        internal PaletteToolStrip(KryptonColorTable colorTable)
        {
            this.colorTable = colorTable;
        }

        public Color ToolStripGradientBegin
        {
            get { return colorTable.ToolStripGradientBegin; }
            set { colorTable.SetToolStripGradientBegin(value); }
        }
    }

    public class PaletteToolMenuStatus
    {
        private readonly PaletteToolStrip toolStrip;

        internal PaletteToolMenuStatus(KryptonColorTable colorTable)
        {
            toolStrip = new PaletteToolStrip(colorTable);
        }

        public PaletteToolStrip ToolStrip
        {
            get { return toolStrip; }
        }

        /// <summary>
        /// Only stored: the renderer that KryptonManager.Apply makes keeps its default rounded
        /// edges whatever this says.
        /// </summary>
        public InheritBool UseRoundedEdges { get; set; }
    }

    public class KryptonPalette : PaletteBase
    {
        private readonly PaletteToolMenuStatus toolMenuStatus;

        public KryptonPalette(IContainer container)
        {
            toolMenuStatus = new PaletteToolMenuStatus(ColorTable);
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// Only stored: values left unset in this palette do not fall back to this base mode as
        /// they do in Krypton.
        /// </summary>
        public PaletteMode BasePaletteMode { get; set; }

        public PaletteToolMenuStatus ToolMenuStatus
        {
            get { return toolMenuStatus; }
        }
    }

    /// <summary>
    /// The global palette is the custom one when one is given; tool strips are drawn with its
    /// colours.
    /// </summary>
    public class KryptonManager : Component
    {
        private static PaletteBase currentGlobalPalette = new PaletteBase();
        private KryptonPalette globalPalette;
        private PaletteModeManager globalPaletteMode;

        public KryptonManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public static PaletteBase CurrentGlobalPalette
        {
            get { return currentGlobalPalette; }
        }

        public KryptonPalette GlobalPalette
        {
            get { return globalPalette; }
            set
            {
                globalPalette = value;
                Apply();
            }
        }

        public PaletteModeManager GlobalPaletteMode
        {
            get { return globalPaletteMode; }
            set
            {
                globalPaletteMode = value;
                Apply();
            }
        }

        private void Apply()
        {
            if (globalPalette != null && globalPaletteMode == PaletteModeManager.Custom)
            {
                currentGlobalPalette = globalPalette;
                ToolStripManager.Renderer = new ToolStripProfessionalRenderer(globalPalette.ColorTable);
            }
        }
    }
}
