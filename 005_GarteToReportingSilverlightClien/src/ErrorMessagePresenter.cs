/*
 * A templated control that carries a caption and a message text as dependency properties, so its
 * style's template can bind to them; both start as an empty string rather than null.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// Shows an error: a caption over the message.
    /// </summary>
    public class ErrorMessagePresenter : Control
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(ErrorMessagePresenter), new PropertyMetadata(""));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ErrorMessagePresenter), new PropertyMetadata(""));

        public ErrorMessagePresenter()
        {
            // Makes the control take its default style, and with it its template, from the style
            // keyed by its own type.
            DefaultStyleKey = typeof(ErrorMessagePresenter);
        }

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
    }
}
