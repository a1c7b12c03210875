// Stand-in for the Krypton toolkit's controls: each is the matching WinForms control, with the
// Krypton members the samples set.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum LabelStyle
    {
        NormalControl,
        NormalPanel,
        TitlePanel,
        ItalicControl,
        Normal
    }

    public enum PaletteBackStyle
    {
        PanelStandalone,
        PanelClient,
        PanelAlternate,
        TabStandardProfile,
        FormMain,
        ButtonForm
    }

    public enum PaletteColorStyle
    {
        OneNote,
        GlassFade,
        GlassNormalFull
    }

    [System.Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8
    }

    public enum PaletteRectangleAlign
    {
        Local
    }

    public enum PaletteRelativeEdgeAlign
    {
        Far
    }

    public enum SeparatorStyle
    {
        HighProfile
    }

    public enum TabBorderStyle
    {
        RoundedEqualLarge
    }

    /// <summary>
    /// A plain WinForms form, without the caption and border that Krypton draws for its
    /// KryptonForm.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    #region Button

    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public PaletteRectangleAlign ColorAlign { get; set; }
    }

    public class PaletteBorder
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public int Rounding { get; set; }
    }

    public class PaletteContentText
    {
        public Font Font { get; set; }
    }

    public class PaletteContent
    {
        private readonly PaletteContentText shortText = new PaletteContentText();

        public PaletteContentText ShortText
        {
            get { return shortText; }
        }
    }

    public class PaletteTriple
    {
        private readonly PaletteBack back = new PaletteBack();
        private readonly PaletteBorder border = new PaletteBorder();
        private readonly PaletteContent content = new PaletteContent();

        public PaletteBack Back
        {
            get { return back; }
        }

        public PaletteBorder Border
        {
            get { return border; }
        }

        public PaletteContent Content
        {
            get { return content; }
        }
    }

    public class ButtonValues
    {
        private readonly Control owner;

        internal ButtonValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    /// <summary>
    /// A plain button that holds the palette states the samples set.
    /// </summary>
    public class KryptonButton : Button
    {
        /// <summary>
        /// These palette states are only stored and nothing here paints with them, so the button
        /// looks like a standard one, unlike Krypton, which draws it from its states.
        /// </summary>
        private readonly PaletteTriple stateCommon = new PaletteTriple();
        private readonly PaletteTriple stateNormal = new PaletteTriple();
        private readonly PaletteTriple overrideDefault = new PaletteTriple();
        private readonly ButtonValues values;

        public KryptonButton()
        {
            values = new ButtonValues(this);
        }

        public ButtonValues Values
        {
            get { return values; }
        }

        public PaletteTriple StateCommon
        {
            get { return stateCommon; }
        }

        public PaletteTriple StateNormal
        {
            get { return stateNormal; }
        }

        public PaletteTriple OverrideDefault
        {
            get { return overrideDefault; }
        }
    }

    #endregion

    #region Group box

    public class GroupBoxValues
    {
        private readonly Control owner;

        internal GroupBoxValues(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The caption, which is the group box's Text.
        /// </summary>
        public string Heading
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    /// <summary>
    /// A group box whose content goes in its Panel.
    /// </summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        private readonly Panel panel = new Panel { Dock = DockStyle.Fill };
        private readonly GroupBoxValues values;

        public KryptonGroupBox()
        {
            values = new GroupBoxValues(this);
            Controls.Add(panel);
        }

        public Panel Panel
        {
            get { return panel; }
        }

        public GroupBoxValues Values
        {
            get { return values; }
        }

        /// <summary>
        /// CaptionStyle and GroupBackStyle are only stored and change nothing on screen, where
        /// Krypton styles the caption and background from them.
        /// </summary>
        public LabelStyle CaptionStyle { get; set; }

        public PaletteBackStyle GroupBackStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    #endregion

    #region Simple controls

    public class KryptonListBox : ListBox
    {
    }

    /// <summary>
    /// Auto-sized, it keeps its width and fits its height to the text.
    /// </summary>
    public class KryptonNumericUpDown : NumericUpDown
    {
        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(Width, PreferredHeight);
        }
    }

    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonRadioButton : RadioButton
    {
    }

    /// <summary>
    /// A label whose style sets its font: bold for titles, italic for the italic style.
    /// </summary>
    public class KryptonLabel : Label
    {
        private LabelStyle labelStyle;

        public LabelStyle LabelStyle
        {
            get { return labelStyle; }
            set
            {
                labelStyle = value;
                // Only the style of the present Font changes, and the other styles give regular
                // text; a Font set later replaces it, while Krypton takes the label's font and
                // colours from its palette.
                FontStyle style = value == LabelStyle.TitlePanel ? FontStyle.Bold
                    : value == LabelStyle.ItalicControl ? FontStyle.Italic : FontStyle.Regular;
                Font = new Font(Font, style);
            }
        }
    }

    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        public SeparatorStyle SeparatorStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    #endregion
}
