// Stand-in for the product library's drawing fills.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GarteTo.Framework.Drawing
{
    public abstract class Fill
    {
        public abstract Brush CreateBrush(RectangleF bounds);
    }

    public class SolidFill : Fill
    {
        public SolidFill(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public override Brush CreateBrush(RectangleF bounds)
        {
            return new SolidBrush(Color);
        }
    }

    public class LinearGradientFill : Fill
    {
        public LinearGradientFill(Color startColor, Color endColor, float angle)
        {
            StartColor = startColor;
            EndColor = endColor;
            Angle = angle;
        }

        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public float Angle { get; set; }

        public override Brush CreateBrush(RectangleF bounds)
        {
            return new LinearGradientBrush(bounds, StartColor, EndColor, Angle);
        }
    }

    /// <summary>
    /// A measure unit: its name, its short name and how many of it make a document unit.
    /// </summary>
    public class Unit
    {
        public Unit(string name, string shortName, float factor)
        {
            Name = name;
            ShortName = shortName;
            Factor = factor;
        }

        public string Name { get; private set; }
        public string ShortName { get; private set; }
        public float Factor { get; private set; }
    }
}
