// Stand-in for the product library's pivot table styles: a style sheet holds a cell style for each
// kind of cell, and the library offers a few built-in sheets.
using System.Drawing;

namespace GarteTo.Olap
{
    public enum Gradient
    {
        Horizontal,
        Vertical
    }

    /// <summary>
    /// How a cell is drawn. Unset colours fall back to black text on white; the font is never
    /// null.
    /// </summary>
    public class CellStyle
    {
        private static readonly Font defaultFont = new Font("Arial", 8.25F);
        private Font font = defaultFont;

        public CellStyle()
        {
        }

        public CellStyle(Color backColor, Color foreColor)
        {
            BackColor = backColor;
            ForeColor = foreColor;
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color GradientBackColor { get; set; }
        public Color ProgressBarColor { get; set; }
        public Gradient Gradient { get; set; }

        public Font Font
        {
            get { return font; }
            set { font = value ?? defaultFont; }
        }

        internal CellStyle Clone()
        {
            return (CellStyle)MemberwiseClone();
        }
    }

    public class CellBorder
    {
        public Color HorizontalLineColor { get; set; }
        public Color VerticalLineColor { get; set; }
    }

    public class StyleSheet
    {
        public StyleSheet()
        {
            ActiveCellStyle = new CellStyle();
            EvenRowFactStyle = new CellStyle();
            OddRowFactStyle = new CellStyle();
            FieldCaptionStyle = new CellStyle();
            GroupTotalStyle = new CellStyle();
            MainTotalStyle = new CellStyle();
            TableCaptionStyle = new CellStyle();
            TotalStyle = new CellStyle();
            XDimensionStyle = new CellStyle();
            YDimensionStyle = new CellStyle();
            DimensionBorder = new CellBorder();
            FactBorder = new CellBorder();
        }

        public string Name { get; set; }
        public CellStyle ActiveCellStyle { get; set; }
        public CellStyle EvenRowFactStyle { get; set; }
        public CellStyle OddRowFactStyle { get; set; }
        public CellStyle FieldCaptionStyle { get; set; }
        public CellStyle GroupTotalStyle { get; set; }
        public CellStyle MainTotalStyle { get; set; }
        public CellStyle TableCaptionStyle { get; set; }
        public CellStyle TotalStyle { get; set; }
        public CellStyle XDimensionStyle { get; set; }
        public CellStyle YDimensionStyle { get; set; }
        public CellBorder DimensionBorder { get; set; }
        public CellBorder FactBorder { get; set; }

        /// <summary>
        /// The built-in style sheets.
        /// </summary>
        public static StyleSheet[] GetStyles()
        {
            return new[]
            {
                Create("Professional 1", Color.SteelBlue, Color.LightSteelBlue, Color.AliceBlue, Color.SkyBlue, Color.RoyalBlue),
                Create("Professional 2", Color.DarkOliveGreen, Color.DarkKhaki, Color.Ivory, Color.Khaki, Color.Olive),
                Create("Professional 3", Color.DarkSlateGray, Color.CadetBlue, Color.Azure, Color.MediumTurquoise, Color.Teal),
                Create("Gradient 1", Color.MidnightBlue, Color.LightSkyBlue, Color.AliceBlue, Color.LightBlue, Color.SteelBlue),
                Create("Gradient 2", Color.Maroon, Color.RosyBrown, Color.SeaShell, Color.MistyRose, Color.IndianRed),
                Create("Gradient 3", Color.DarkSlateBlue, Color.MediumPurple, Color.Lavender, Color.Thistle, Color.SlateBlue)
            };
        }

        private static StyleSheet Create(string name, Color caption, Color dimension, Color fact, Color total, Color mainTotal)
        {
            StyleSheet sheet = new StyleSheet { Name = name };
            sheet.TableCaptionStyle = new CellStyle(caption, Color.White) { Font = new Font("Arial", 9.75F, FontStyle.Bold) };
            sheet.FieldCaptionStyle = new CellStyle(mainTotal, Color.White) { Font = new Font("Arial", 8.25F, FontStyle.Bold) };
            sheet.XDimensionStyle = new CellStyle(dimension, Color.Black) { GradientBackColor = fact, Gradient = Gradient.Vertical };
            sheet.YDimensionStyle = new CellStyle(dimension, Color.Black) { GradientBackColor = fact, Gradient = Gradient.Horizontal };
            sheet.EvenRowFactStyle = new CellStyle(fact, Color.Black);
            sheet.OddRowFactStyle = new CellStyle(Color.White, Color.Black);
            sheet.TotalStyle = new CellStyle(total, Color.Black);
            sheet.GroupTotalStyle = new CellStyle(total, Color.Black);
            sheet.MainTotalStyle = new CellStyle(mainTotal, Color.White) { Font = new Font("Arial", 8.25F, FontStyle.Bold) };
            sheet.ActiveCellStyle = new CellStyle(caption, Color.White);
            sheet.DimensionBorder = new CellBorder { HorizontalLineColor = Color.DarkGray, VerticalLineColor = Color.DarkGray };
            sheet.FactBorder = new CellBorder { HorizontalLineColor = Color.Gainsboro, VerticalLineColor = Color.Gainsboro };
            return sheet;
        }
    }
}
