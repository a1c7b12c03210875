/*
 * A templated placeholder control whose loading text is a dependency property, empty until set,
 * for its style's template to show.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// Stands in for a page whose content has not arrived yet.
    /// </summary>
    public class LoadingPagePresenter : Control
    {
        public static readonly DependencyProperty LoadingTextProperty =
            DependencyProperty.Register("LoadingText", typeof(string), typeof(LoadingPagePresenter), new PropertyMetadata(""));

        public LoadingPagePresenter()
        {
            // Makes the control take its default style, and so its template, from the style keyed
            // by its own type.
            DefaultStyleKey = typeof(LoadingPagePresenter);
        }

        public string LoadingText
        {
            get { return (string)GetValue(LoadingTextProperty); }
            set { SetValue(LoadingTextProperty, value); }
        }
    }
}
