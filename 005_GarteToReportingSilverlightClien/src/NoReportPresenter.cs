/*
 * Defines a templated control whose only own state is a Text string, kept in a dependency
 * property.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarteTo.Reporting.Silverlight.Client
{
    public class NoReportPresenter : Control
    {
        public NoReportPresenter()
        {
            // Setting this key makes the framework look up the default style registered for this
            // type.
            DefaultStyleKey = typeof(NoReportPresenter);
        }

        /// <summary>
        /// The empty-string default means Text reads as "" rather than null until it is set.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
                DependencyProperty.Register(
                    "Text",
                    typeof(string),
                    typeof(NoReportPresenter),
                    new PropertyMetadata(""));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

    }
}
