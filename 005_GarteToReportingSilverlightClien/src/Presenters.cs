using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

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

    /// <summary>
    /// Stands in for a page whose content has not arrived yet.
    /// </summary>
    public class LoadingPagePresenter : Control
    {
        public static readonly DependencyProperty LoadingTextProperty =
            DependencyProperty.Register("LoadingText", typeof(string), typeof(LoadingPagePresenter), new PropertyMetadata(""));

        public LoadingPagePresenter()
        {
            DefaultStyleKey = typeof(LoadingPagePresenter);
        }

        public string LoadingText
        {
            get { return (string)GetValue(LoadingTextProperty); }
            set { SetValue(LoadingTextProperty, value); }
        }
    }

    /// <summary>
    /// A frame with a header around its content.
    /// </summary>
    public class GroupBox : ContentControl
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(GroupBox), null);

        public GroupBox()
        {
            DefaultStyleKey = typeof(GroupBox);
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }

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

    /// <summary>
    /// The image the cursor layer moves with the pointer; its centre point, in fractions of its
    /// size, is the hot spot.
    /// </summary>
    public class Cursor : ContentControl
    {
        private readonly Image image = new Image { Stretch = Stretch.Fill };

        public Cursor()
        {
            Content = image;
            IsHitTestVisible = false;
        }

        public double CenterPointX { get; set; }
        public double CenterPointY { get; set; }
        public bool IsCursorMouseDown { get; set; }

        public ImageSource CursorImageSource
        {
            get { return image.Source; }
            set { image.Source = value; }
        }
    }

    internal static class VisualStateHelper
    {
        /// <summary>
        /// Goes to the first of the states that the control's template has.
        /// </summary>
        public static void GoToState(Control control, bool useTransitions, params string[] stateNames)
        {
            foreach (string stateName in stateNames)
                if (VisualStateManager.GoToState(control, stateName, useTransitions))
                    return;
        }
    }

    /// <summary>
    /// A bookmark of the report's tree: its text, the region it leads to, and the bookmarks
    /// under it.
    /// </summary>
    public class ItemBookmark
    {
        private readonly ItemBookmarkCollection collection = new ItemBookmarkCollection();

        public string Name { get; set; }

        public ReportRegion reportRegion;

        public ItemBookmarkCollection Collection
        {
            get { return collection; }
        }
    }

    public class ItemBookmarkCollection : ObservableCollection<ItemBookmark>
    {
    }
}
