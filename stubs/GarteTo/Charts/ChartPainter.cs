// Stand-in for the product library's chart rendering: draws titles, legend, axes and each series
// plainly by its view kind.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using GarteTo.Framework.Drawing;

namespace GarteTo.Charts
{
    internal static class ChartPainter
    {
        private static readonly Dictionary<string, Color[]> palettes = new Dictionary<string, Color[]>
        {
            { "Aqua", new[] { Color.DarkTurquoise, Color.SteelBlue, Color.MediumAquamarine, Color.CadetBlue, Color.PaleTurquoise } },
            { "GlassBlue", new[] { Color.RoyalBlue, Color.LightSkyBlue, Color.MidnightBlue, Color.CornflowerBlue, Color.LightSteelBlue } },
            { "GlassBrightColors", new[] { Color.Gold, Color.DeepSkyBlue, Color.LimeGreen, Color.OrangeRed, Color.Orchid } },
            { "LightBlue", new[] { Color.LightSkyBlue, Color.SkyBlue, Color.LightBlue, Color.DodgerBlue, Color.PowderBlue } },
            { "Silver", new[] { Color.Silver, Color.SlateGray, Color.Gainsboro, Color.DimGray, Color.LightSlateGray } },
            { "Simple", new[] { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple } },
            { "SparkleBlack", new[] { Color.Black, Color.DarkGoldenrod, Color.DimGray, Color.Firebrick, Color.DarkSlateGray } },
            { "SparkleBlue", new[] { Color.Blue, Color.DeepSkyBlue, Color.Navy, Color.SlateBlue, Color.Aqua } },
            { "SparkleGreen", new[] { Color.ForestGreen, Color.YellowGreen, Color.SeaGreen, Color.Lime, Color.DarkOliveGreen } },
            { "SparklePurple", new[] { Color.Purple, Color.MediumOrchid, Color.Indigo, Color.Plum, Color.DarkMagenta } },
            { "Contrast", new[] { Color.Crimson, Color.Navy, Color.Gold, Color.DarkGreen, Color.DarkOrange } },
            { "Rainbow", new[] { Color.Red, Color.Orange, Color.Gold, Color.Green, Color.Blue, Color.Indigo, Color.Violet } }
        };

        private static readonly Font font = new Font(FontFamily.GenericSansSerif, 8.25F);
        private static readonly Font titleFont = new Font(FontFamily.GenericSansSerif, 14F);

        public static Color GetColor(Series series, int index)
        {
            Color[] colors;
            if (series.Palette == null || !palettes.TryGetValue(series.Palette, out colors))
                colors = palettes["Simple"];
            Color color = colors[index % colors.Length];
            return Color.FromArgb(255 * (100 - series.Transparency) / 100, color);
        }

        private static bool IsBar(SeriesViewKind view)
        {
            return view <= SeriesViewKind.Thermometer;
        }

        private static bool IsRange(SeriesViewKind view)
        {
            return view == SeriesViewKind.CandleStick || view == SeriesViewKind.Stock;
        }

        private static bool IsStacked(SeriesViewKind view)
        {
            return view == SeriesViewKind.StackedBar || view == SeriesViewKind.Stacked100Bar
                || view == SeriesViewKind.StackedArea || view == SeriesViewKind.Stacked100Area;
        }

        private static bool IsFull(SeriesViewKind view)
        {
            return view == SeriesViewKind.Stacked100Bar || view == SeriesViewKind.Stacked100Area;
        }

        private static int Layer(SeriesViewKind view)
        {
            if (view >= SeriesViewKind.Area && view <= SeriesViewKind.Stacked100Area)
                return 0;
            return IsBar(view) || IsRange(view) ? 1 : 2;
        }

        public static void Draw(Chart chart, Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = chart.Fill != null ? chart.Fill.CreateBrush(bounds) : new SolidBrush(Color.White))
                g.FillRectangle(back, bounds);
            RectangleF area = RectangleF.Inflate(bounds, -10, -10);
            foreach (Title title in chart.Titles)
            {
                SizeF size = g.MeasureString(title.Text ?? "", titleFont);
                g.DrawString(title.Text ?? "", titleFont, Brushes.Black, area.Left + (area.Width - size.Width) / 2, area.Top);
                area.Y += size.Height + 4;
                area.Height -= size.Height + 4;
            }
            List<Series> visible = chart.Series.Where(s => s.Values.Count > 0).ToList();
            Series pie = visible.FirstOrDefault(s => s.View == SeriesViewKind.Pie);
            if (chart.ShowLegend)
            {
                List<KeyValuePair<string, Color>> items = pie != null
                    ? pie.Values.Select((v, i) => new KeyValuePair<string, Color>(Format(v.Argument), GetColor(pie, i))).ToList()
                    : visible.Select((s, i) => new KeyValuePair<string, Color>(s.Name, GetColor(s, i))).ToList();
                float top = area.Top;
                foreach (KeyValuePair<string, Color> item in items)
                {
                    using (Brush brush = new SolidBrush(item.Value))
                        g.FillRectangle(brush, area.Right - 110, top + 2, 10, 10);
                    g.DrawString(item.Key, font, Brushes.Black, area.Right - 96, top);
                    top += 16;
                }
                area.Width -= 120;
            }
            if (area.Width < 20 || area.Height < 20)
                return;
            if (pie != null)
                DrawPie(pie, g, area);
            else if (visible.Count > 0)
                DrawSeries(visible, chart.GridLines, g, area);
        }

        private static string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static void DrawPie(Series pie, Graphics g, RectangleF area)
        {
            float diameter = Math.Min(area.Width, area.Height) - 20;
            RectangleF circle = new RectangleF(area.Left + (area.Width - diameter) / 2, area.Top + (area.Height - diameter) / 2, diameter, diameter);
            double total = pie.Values.Sum(v => Math.Abs(v.Value));
            float start = -90;
            for (int i = 0; i < pie.Values.Count; i++)
            {
                float sweep = total == 0 ? 0 : (float)(Math.Abs(pie.Values[i].Value) / total * 360);
                using (Brush brush = new SolidBrush(GetColor(pie, i)))
                    g.FillPie(brush, circle.X, circle.Y, circle.Width, circle.Height, start, sweep);
                g.DrawPie(Pens.White, circle.X, circle.Y, circle.Width, circle.Height, start, sweep);
                double middle = (start + sweep / 2) * Math.PI / 180;
                string label = Format(pie.Values[i].Argument);
                SizeF size = g.MeasureString(label, font);
                g.DrawString(label, font, Brushes.Black,
                    (float)(circle.X + diameter / 2 + Math.Cos(middle) * diameter / 3 - size.Width / 2),
                    (float)(circle.Y + diameter / 2 + Math.Sin(middle) * diameter / 3 - size.Height / 2));
                start += sweep;
            }
        }

        /// <summary>
        /// Arguments are categories (one slot each, in order of appearance) when a series draws
        /// bars or ranges or an argument is not a number; otherwise the X axis is numeric.
        /// </summary>
        private static void DrawSeries(List<Series> visible, List<GridLines> gridLines, Graphics g, RectangleF area)
        {
            List<SeriesValue> all = visible.SelectMany(s => s.Values).ToList();
            bool categorical = visible.Any(s => IsBar(s.View) || IsRange(s.View))
                || all.Any(v => !(v.Argument is double || v.Argument is int));
            Func<SeriesValue, int, string> key = (v, i) => v.Argument == null ? (i + 1).ToString() : Format(v.Argument);
            List<string> categories = visible.SelectMany(s => s.Values.Select(key)).Distinct().ToList();
            Func<SeriesValue, int, double> argument = (v, i) => categorical ? categories.IndexOf(key(v, i)) : Convert.ToDouble(v.Argument);

            // The bottom and top of each value; stacked views rest on the series of the same view before them.
            Dictionary<Series, double[]> bottoms = new Dictionary<Series, double[]>();
            Dictionary<Series, double[]> tops = new Dictionary<Series, double[]>();
            foreach (Series series in visible)
            {
                double[] bottom = new double[series.Values.Count];
                double[] top = series.Values.Select(v => v.Value).ToArray();
                if (IsStacked(series.View))
                {
                    for (int i = 0; i < top.Length; i++)
                    {
                        string category = key(series.Values[i], i);
                        Func<Series, double> sumAt = s => s.Values.Where((v, j) => key(v, j) == category).Sum(v => v.Value);
                        List<Series> stack = visible.Where(s => s.View == series.View).ToList();
                        bottom[i] = stack.TakeWhile(s => s != series).Sum(sumAt);
                        top[i] = bottom[i] + top[i];
                        if (IsFull(series.View))
                        {
                            double total = stack.Sum(sumAt);
                            bottom[i] = total == 0 ? 0 : bottom[i] / total * 100;
                            top[i] = total == 0 ? 0 : top[i] / total * 100;
                        }
                    }
                }
                bottoms[series] = bottom;
                tops[series] = top;
            }
            IEnumerable<double> levels = tops.Values.SelectMany(t => t).Concat(bottoms.Values.SelectMany(b => b))
                .Concat(visible.Where(s => IsRange(s.View)).SelectMany(s => s.Values.SelectMany(v => new[] { v.High, v.Low, v.Open })));
            double min = Math.Min(0, levels.Min()), max = Math.Max(0, levels.Max());
            if (max == min)
                max = min + 1;
            // Five gridline steps of 1, 2 or 5 times a power of ten.
            double step = Math.Pow(10, Math.Floor(Math.Log10((max - min) / 5)));
            step *= new[] { 1, 2, 5, 10 }.First(m => m * step * 5 >= max - min);
            min = Math.Floor(min / step) * step;
            max = Math.Ceiling(max / step) * step;
            double xMin = categorical ? -0.5 : all.Select((v, i) => argument(v, i)).Min();
            double xMax = categorical ? categories.Count - 0.5 : all.Select((v, i) => argument(v, i)).Max();
            if (xMax == xMin)
                xMax = xMin + 1;

            RectangleF plot = RectangleF.FromLTRB(area.Left + 50, area.Top + 5, area.Right - 10, area.Bottom - 20);
            Func<double, float> X = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> Y = y => (float)(plot.Bottom - (y - min) / (max - min) * plot.Height);
            float slot = (float)(plot.Width / (xMax - xMin));

            foreach (GridLines lines in gridLines)
            {
                if (lines.Direction == "Y")
                    DrawGridLines(lines, min, max, Y, (a, b) => RectangleF.FromLTRB(plot.Left, Math.Min(a, b), plot.Right, Math.Max(a, b)), g);
                else
                    DrawGridLines(lines, xMin, xMax, X, (a, b) => RectangleF.FromLTRB(Math.Min(a, b), plot.Top, Math.Max(a, b), plot.Bottom), g);
            }
            for (double level = min; level <= max + step / 2; level += step)
            {
                if (gridLines.Count == 0)
                    g.DrawLine(Pens.Gainsboro, plot.Left, Y(level), plot.Right, Y(level));
                string label = level.ToString("G4", CultureInfo.CurrentCulture);
                g.DrawString(label, font, Brushes.Black, plot.Left - g.MeasureString(label, font).Width - 4, Y(level) - 6);
            }
            int labelStep = Math.Max(1, (int)Math.Ceiling(categories.Count * 60 / plot.Width));
            for (int i = 0; categorical && i < categories.Count; i += labelStep)
                g.DrawString(categories[i], font, Brushes.Black, X(i) - g.MeasureString(categories[i], font).Width / 2, plot.Bottom + 4);
            for (int i = 0; !categorical && i <= 5; i++)
            {
                string label = (xMin + (xMax - xMin) * i / 5).ToString("G4", CultureInfo.CurrentCulture);
                g.DrawString(label, font, Brushes.Black, X(xMin + (xMax - xMin) * i / 5) - g.MeasureString(label, font).Width / 2, plot.Bottom + 4);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, Y(0), plot.Right, Y(0));

            // Bars that are not stacked share their slot side by side.
            Dictionary<string, int> barsAt = new Dictionary<string, int>();
            int barsPerSlot = Math.Max(1, visible.Where(s => IsBar(s.View) && !IsStacked(s.View))
                .SelectMany(s => s.Values.Select(key)).GroupBy(c => c).Select(c => c.Count()).DefaultIfEmpty(1).Max());

            // Opaque series go underneath the transparent ones; within each, areas go underneath,
            // then bars and ranges, then lines and points on top.
            foreach (int index in Enumerable.Range(0, visible.Count).OrderBy(i => visible[i].Transparency > 0).ThenBy(i => Layer(visible[i].View)))
            {
                Series series = visible[index];
                Color color = GetColor(series, index);
                double[] bottom = bottoms[series], top = tops[series];
                PointF[] points = series.Values.Select((v, i) => new PointF(X(argument(v, i)), Y(top[i]))).ToArray();
                using (Pen pen = new Pen(color, 2))
                using (Brush brush = new SolidBrush(color))
                {
                    if (IsBar(series.View))
                    {
                        for (int i = 0; i < points.Length; i++)
                        {
                            float width = slot * 0.8F, left = points[i].X - width / 2;
                            if (!IsStacked(series.View))
                            {
                                string category = key(series.Values[i], i);
                                int place;
                                barsAt.TryGetValue(category, out place);
                                barsAt[category] = place + 1;
                                width /= barsPerSlot;
                                left += place * width;
                            }
                            float y1 = Math.Min(Y(bottom[i]), points[i].Y), y2 = Math.Max(Y(bottom[i]), points[i].Y);
                            g.FillRectangle(brush, left, y1, width, y2 - y1);
                            g.DrawRectangle(Pens.DimGray, left, y1, width, y2 - y1);
                        }
                    }
                    else if (IsRange(series.View))
                    {
                        for (int i = 0; i < points.Length; i++)
                        {
                            SeriesValue v = series.Values[i];
                            float x = points[i].X, half = slot * 0.2F;
                            g.DrawLine(pen, x, Y(v.High), x, Y(v.Low));
                            if (series.View == SeriesViewKind.CandleStick)
                                g.FillRectangle(v.Value >= v.Open ? brush : Brushes.DimGray, x - half, Y(Math.Max(v.Open, v.Value)), half * 2, Math.Abs(Y(v.Open) - Y(v.Value)) + 1);
                            else
                            {
                                g.DrawLine(pen, x - half, Y(v.Open), x, Y(v.Open));
                                g.DrawLine(pen, x, Y(v.Value), x + half, Y(v.Value));
                            }
                        }
                    }
                    else if (series.View == SeriesViewKind.Point)
                    {
                        foreach (PointF p in points)
                            g.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);
                    }
                    else if (series.View == SeriesViewKind.Level)
                    {
                        foreach (PointF p in points)
                            g.DrawLine(pen, p.X - slot * 0.4F, p.Y, p.X + slot * 0.4F, p.Y);
                    }
                    else if (points.Length > 1)
                    {
                        PointF[] line = series.View == SeriesViewKind.StepLine
                            ? points.SelectMany((p, i) => i == 0 ? new[] { p } : new[] { new PointF(p.X, points[i - 1].Y), p }).ToArray()
                            : points;
                        bool smooth = series.View == SeriesViewKind.Spline || series.View == SeriesViewKind.SplineArea;
                        if (series.View >= SeriesViewKind.Area)
                        {
                            using (GraphicsPath path = new GraphicsPath())
                            {
                                if (smooth)
                                    path.AddCurve(line);
                                else
                                    path.AddLines(line);
                                path.AddLines(series.Values.Select((v, i) => new PointF(X(argument(v, i)), Y(bottom[i]))).Reverse().ToArray());
                                path.CloseFigure();
                                g.FillPath(brush, path);
                            }
                        }
                        else if (smooth)
                            g.DrawCurve(pen, line);
                        else
                            g.DrawLines(pen, line);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the bands of the grid lines between their limits and draws a line at each step.
        /// Position maps a value of the axis to the plot; band makes the rectangle between two positions.
        /// </summary>
        private static void DrawGridLines(GridLines lines, double min, double max, Func<double, float> position, Func<float, float, RectangleF> band, Graphics g)
        {
            double from = Limit(lines.MinLimit, min, max, min), to = Limit(lines.MaxLimit, min, max, max);
            double step = lines.Step > 0 ? lines.Step : (to - from) / Math.Max(1, lines.Divisions);
            double origin = lines.Step > 0 ? lines.Origin : from;
            if (step <= 0)
                return;
            for (long k = (long)Math.Floor((from - origin) / step); origin + k * step <= to + step / 1e6; k++)
            {
                double start = origin + k * step;
                Fill fill = k % 2 == 0 ? lines.Fill : lines.AlternativeFill;
                if (fill != null && start < to)
                {
                    RectangleF bounds = band(position(Math.Max(from, start)), position(Math.Min(to, start + step)));
                    using (Brush brush = fill.CreateBrush(bounds))
                        g.FillRectangle(brush, bounds);
                }
                if (!lines.Stroke.IsEmpty && start >= from - step / 1e6)
                {
                    RectangleF line = band(position(start), position(start));
                    using (Pen pen = new Pen(lines.Stroke))
                        g.DrawLine(pen, line.Left, line.Top, line.Right, line.Bottom);
                }
            }
        }

        /// <summary>
        /// A limit of grid lines: a percentage of the axis range from its minimum, or a value kept
        /// within the axis; none gives the end of the axis.
        /// </summary>
        private static double Limit(string limit, double min, double max, double none)
        {
            if (string.IsNullOrEmpty(limit))
                return none;
            if (limit.EndsWith("%"))
                return min + (max - min) * double.Parse(limit.TrimEnd('%'), CultureInfo.InvariantCulture) / 100;
            return Math.Max(min, Math.Min(max, double.Parse(limit, CultureInfo.InvariantCulture)));
        }
    }
}
