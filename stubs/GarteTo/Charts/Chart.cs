// Stand-in for the product library's chart: the titles and series read from the chart's XML, and
// their values from the viewer's data sources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using GarteTo.Charts.Windows.Forms;
using GarteTo.Framework.Drawing;
using GarteTo.Instrumentation.Model;

namespace GarteTo.Charts
{
    public class Chart : Element
    {
        private readonly List<Title> titles = new List<Title>();
        private readonly List<Series> series = new List<Series>();
        private readonly List<GridLines> gridLines = new List<GridLines>();

        public Fill Fill { get; set; }

        public object Bevel { get; set; }
        public int GridStep { get; set; }
        public Unit MeasureUnit { get; set; }
        public object Parent { get; set; }
        public bool Smooth { get; set; }
        public object StyleProvider { get; set; }

        public bool ShowLegend { get; set; }

        public List<Title> Titles
        {
            get { return titles; }
        }

        public List<Series> Series
        {
            get { return series; }
        }

        /// <summary>
        /// The grid lines of the chart's axes; without any the painter draws a plain grid.
        /// </summary>
        public List<GridLines> GridLines
        {
            get { return gridLines; }
        }

        /// <summary>
        /// The sources the series read from by name; the viewer hands on its own.
        /// </summary>
        [Browsable(false)]
        public IList<ChartDataSource> DataSources { get; set; }

        /// <summary>
        /// Raised when the series have read their data again.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Reads every series' values again from its data source. A name given to several sources
        /// means the one added last.
        /// </summary>
        public void ResetDataSources()
        {
            foreach (Series item in series)
            {
                ChartDataSource source = DataSources == null ? null
                    : DataSources.LastOrDefault(s => s.DataSourceName == item.DataSource);
                item.Bind(source == null ? null : source.GetItems());
            }
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        public void Draw(Graphics graphics, Rectangle bounds)
        {
            CalculateExpressions();
            foreach (Title title in titles)
                title.CalculateExpressions();
            foreach (Series item in series)
                item.CalculateExpressions();
            ChartPainter.Draw(this, graphics, bounds);
        }

        #region Reading the chart stream

        /// <summary>
        /// Elements are known by the last segment of their type, so a type with another prefix
        /// reads the same.
        /// </summary>
        private static string TypeName(XElement element)
        {
            string type = element == null ? null : (string)element.Attribute("type");
            return type == null ? "" : type.Substring(type.LastIndexOf('.') + 1);
        }

        public static Chart Load(string chartStream)
        {
            Chart chart = new Chart();
            if (string.IsNullOrEmpty(chartStream))
                return chart;
            XElement root = XDocument.Parse(chartStream).Root;
            chart.Name = (string)root.Attribute("Name");
            chart.Fill = ReadFill(root.Element("Fill"));
            ReadExpressions(chart, root);
            foreach (XElement element in root.Descendants())
            {
                switch (TypeName(element))
                {
                    case "Title":
                        Title title = new Title { Name = (string)element.Attribute("Name"), Text = (string)element.Attribute("Text") };
                        ReadExpressions(title, element);
                        chart.titles.Add(title);
                        break;
                    case "Legend":
                        chart.ShowLegend = true;
                        break;
                    case "Series":
                        chart.series.Add(ReadSeries(element));
                        break;
                    case "GridLines":
                        chart.gridLines.Add(ReadGridLines(element));
                        break;
                }
            }
            return chart;
        }

        private static Series ReadSeries(XElement element)
        {
            Series item = new Series
            {
                Name = (string)element.Attribute("Name"),
                DataSource = (string)element.Attribute("DataSource"),
                Transparency = (int?)element.Attribute("Transparency") ?? 0
            };
            string view = TypeName(element.Element("View")).Replace("SeriesView", "");
            if (view.Length > 0)
                item.View = (SeriesViewKind)Enum.Parse(typeof(SeriesViewKind), view);
            string aggregate = (string)element.Attribute("Aggregate");
            if (aggregate != null)
                item.Aggregate = (SeriesAggregate)Enum.Parse(typeof(SeriesAggregate), aggregate);
            // A series without its own palette takes the nearest one of the elements around it.
            XElement palette = element.AncestorsAndSelf().Select(e => e.Element("Palette")).FirstOrDefault(p => p != null);
            item.Palette = TypeName(palette).Replace("Palette", "");
            ReadExpressions(item, element);
            foreach (XElement valueElement in Items(element, "Values"))
            {
                SeriesValue value = new SeriesValue();
                foreach (XAttribute attribute in valueElement.Attributes().Where(a => a.Name != "type" && a.Name != "id"))
                {
                    double number;
                    Charts.Series.SetValue(value, attribute.Name.LocalName,
                        double.TryParse(attribute.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : attribute.Value);
                }
                item.InlineValues.Add(value);
            }
            foreach (XElement binding in Items(element, "Bindings"))
            {
                item.Bindings.Add(new SeriesBinding
                {
                    PropertyName = (string)binding.Attribute("PropertyName"),
                    SeriesValueName = (string)binding.Attribute("SeriesValueName")
                });
            }
            return item;
        }

        private static GridLines ReadGridLines(XElement element)
        {
            XElement stroke = element.Element("Stroke");
            return new GridLines
            {
                Direction = (string)element.Ancestors().First(a => TypeName(a) == "Axis").Attribute("Direction") ?? "X",
                MinLimit = (string)element.Attribute("MinLimit"),
                MaxLimit = (string)element.Attribute("MaxLimit"),
                Origin = (double?)element.Attribute("Origin") ?? 0,
                Step = (double?)element.Attribute("Step") ?? 0,
                Divisions = (int?)element.Attribute("Divisions") ?? 0,
                Fill = ReadFill(element.Element("Fill")),
                AlternativeFill = ReadFill(element.Element("AlternativeFill")),
                Stroke = stroke == null ? Color.Empty : stroke.Attribute("Color") == null ? Color.Black : ReadColor(stroke, "Color")
            };
        }

        private static IEnumerable<XElement> Items(XElement element, string collection)
        {
            XElement items = element.Element(collection);
            return items == null ? Enumerable.Empty<XElement>() : items.Elements("Item");
        }

        private static void ReadExpressions(Element target, XElement element)
        {
            foreach (XElement binding in Items(element, "Expressions"))
            {
                target.Expressions.Add(new ExpressionBinding
                {
                    PropertyName = (string)binding.Attribute("PropertyName"),
                    Expression = (string)binding.Attribute("Expression")
                });
            }
        }

        private static Fill ReadFill(XElement element)
        {
            switch (TypeName(element))
            {
                case "SolidFill":
                    return new SolidFill(ReadColor(element, "Color"));
                case "LinearGradientFill":
                    return new LinearGradientFill(ReadColor(element, "StartColor"), ReadColor(element, "EndColor"),
                        (float?)element.Attribute("Angle") ?? 90F);
                default:
                    return null;
            }
        }

        private static Color ReadColor(XElement element, string name)
        {
            return (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString((string)element.Attribute(name));
        }

        #endregion
    }
}
