// Stand-in for the product library's chart series, values, bindings and titles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GarteTo.Framework.Expressions;
using GarteTo.Instrumentation.Model;

namespace GarteTo.Charts
{
    /// <summary>
    /// How a series is drawn. The XML names the view by type, e.g. GarteTo.Charts.BarSeriesView
    /// is Bar.
    /// </summary>
    public enum SeriesViewKind
    {
        Bar, StackedBar, Stacked100Bar, Tank, Thermometer,
        Line, Spline, StepLine, Level,
        Area, SplineArea, StackedArea, Stacked100Area,
        Pie, Point, CandleStick, Stock
    }

    /// <summary>
    /// Whether values with the same argument stay separate or are summed into one.
    /// </summary>
    public enum SeriesAggregate
    {
        None,
        Sum
    }

    /// <summary>
    /// One point of a series. Value is the closing value of stock and candlestick views.
    /// </summary>
    public class SeriesValue
    {
        public object Argument { get; set; }
        public double Value { get; set; }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
    }

    /// <summary>
    /// Fills the series value SeriesValueName from the expression PropertyName, evaluated for
    /// each item of the data source.
    /// </summary>
    public class SeriesBinding
    {
        public string PropertyName { get; set; }
        public string SeriesValueName { get; set; }
    }

    public class Title : Element
    {
        [Calculable(true)]
        public string Text { get; set; }
    }

    public class Series : Element
    {
        private List<SeriesValue> values = new List<SeriesValue>();
        private readonly List<SeriesValue> inlineValues = new List<SeriesValue>();
        private readonly List<SeriesBinding> bindings = new List<SeriesBinding>();

        public SeriesViewKind View { get; set; }

        /// <summary>
        /// The name of the chart data source the values come from; empty for inline values.
        /// </summary>
        public string DataSource { get; set; }

        public SeriesAggregate Aggregate { get; set; }

        /// <summary>
        /// 0 (opaque) to 100 (invisible).
        /// </summary>
        public int Transparency { get; set; }

        public string Palette { get; set; }

        public List<SeriesValue> InlineValues
        {
            get { return inlineValues; }
        }

        public List<SeriesBinding> Bindings
        {
            get { return bindings; }
        }

        [Browsable(false)]
        public IList<SeriesValue> Values
        {
            get { return values; }
        }

        /// <summary>
        /// Takes the inline values, or, when the series names a data source, one value per item
        /// of its list with each binding's expression evaluated for that item. A source that is
        /// not there yet gives no values.
        /// </summary>
        internal void Bind(IEnumerable items)
        {
            List<SeriesValue> result;
            if (string.IsNullOrEmpty(DataSource))
                result = new List<SeriesValue>(inlineValues);
            else
            {
                result = new List<SeriesValue>();
                if (items != null)
                {
                    foreach (object item in items)
                    {
                        SeriesValue value = new SeriesValue();
                        foreach (SeriesBinding binding in bindings)
                            SetValue(value, binding.SeriesValueName, ExpressionEvaluator.Evaluate(binding.PropertyName, item));
                        result.Add(value);
                    }
                }
            }
            if (Aggregate == SeriesAggregate.Sum)
            {
                result = result.GroupBy(v => Convert.ToString(v.Argument))
                    .Select(g => new SeriesValue { Argument = g.First().Argument, Value = g.Sum(v => v.Value) })
                    .ToList();
            }
            values = result;
        }

        internal static void SetValue(SeriesValue value, string name, object data)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(value)[name];
            if (property == null)
                throw new CalculateException("No series value named " + name);
            property.SetValue(value, property.PropertyType == typeof(object)
                ? data : Convert.ChangeType(data ?? 0d, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
