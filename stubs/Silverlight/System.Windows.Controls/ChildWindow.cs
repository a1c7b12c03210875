// Stand-in for Silverlight's ChildWindow, HyperlinkButton and the platform members that WPF lacks.
// Built against WPF for part 005; nothing runs it here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;

namespace System.Windows.Controls
{
    /// <summary>
    /// A dialog shown over the page. Setting DialogResult closes it.
    /// </summary>
    public class ChildWindow : ContentControl
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(object), typeof(ChildWindow), null);

        private bool? dialogResult;
        private Popup popup;

        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public bool? DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                Close();
            }
        }

        public event EventHandler Closed;

        /// <summary>
        /// Shows the window in a popup centred over the application's window.
        /// </summary>
        public void Show()
        {
            Visibility = Visibility.Visible;
            popup = new Popup { Child = this, Placement = PlacementMode.Center, PlacementTarget = Application.Current == null ? null : Application.Current.MainWindow, IsOpen = true };
        }

        public void Close()
        {
            Visibility = Visibility.Collapsed;
            if (popup != null)
                popup.IsOpen = false;
            if (Closed != null)
                Closed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A button that opens its NavigateUri in the target frame or window when clicked.
    /// </summary>
    public class HyperlinkButton : ButtonBase
    {
        public Uri NavigateUri { get; set; }
        public string TargetName { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (NavigateUri != null)
                System.Diagnostics.Process.Start(NavigateUri.ToString());
        }
    }

    public static class ItemCollectionExtensions
    {
        /// <summary>
        /// Silverlight's item collection is generic; WPF's is not.
        /// </summary>
        public static IEnumerable<T> Select<T>(this ItemCollection items, Func<object, T> selector)
        {
            return items.Cast<object>().Select(selector);
        }
    }
}

namespace System.Windows.Media.Imaging
{
    public static class BitmapImageExtensions
    {
        /// <summary>
        /// Silverlight's BitmapImage.SetSource: the image is read from the stream.
        /// </summary>
        public static void SetSource(this BitmapImage image, Stream stream)
        {
            image.BeginInit();
            image.StreamSource = stream;
            image.EndInit();
        }
    }
}

namespace System.Windows.Printing
{
    /// <summary>
    /// Silverlight's printing namespace, which the client imports and does not use.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
