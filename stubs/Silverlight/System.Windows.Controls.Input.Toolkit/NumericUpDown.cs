// Stand-in for the Silverlight toolkit's NumericUpDown. Built against WPF for part 005; nothing
// runs it here.
namespace System.Windows.Controls
{
    public class NumericUpDown : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(NumericUpDown), new PropertyMetadata(0d));

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, Math.Max(Minimum, Math.Min(Maximum, value))); }
        }

        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }
}
