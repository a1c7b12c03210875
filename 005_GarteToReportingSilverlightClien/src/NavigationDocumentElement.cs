using System.Windows;
using System.Windows.Controls;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// A panel of the viewer's navigation area, with a title and a button that collapses it.
    /// </summary>
    public class NavigationDocumentElement : Control
    {
        public const string CollapseButtonName = "CollapseButton";

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(NavigationDocumentElement), new PropertyMetadata(""));

        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(NavigationDocumentElement), new PropertyMetadata(false,
                (element, e) => VisualStateManager.GoToState((Control)element, (bool)e.NewValue ? "Collapsed" : "Expanded", true)));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public bool IsCollapsed
        {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }

        public Button CollapseButton { get; set; }

        /// <summary>
        /// Collapses an expanded panel and expands a collapsed one.
        /// </summary>
        protected virtual void OnCollapse(object sender, RoutedEventArgs e)
        {
            IsCollapsed = !IsCollapsed;
        }
    }
}
