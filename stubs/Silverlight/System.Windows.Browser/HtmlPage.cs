// Stand-in for Silverlight's HTML bridge: the page, its window and the browser. Built for part
// 005; nothing runs it here, and outside a browser the bridge is off.
namespace System.Windows.Browser
{
    public class BrowserInformation
    {
        public string UserAgent { get; internal set; }
    }

    public class HtmlPopupWindowOptions
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Scrollbars { get; set; }
        public bool Menubar { get; set; }
        public bool Location { get; set; }
        public bool Resizeable { get; set; }
        public bool Status { get; set; }
        public bool Toolbar { get; set; }
    }

    public class HtmlWindow
    {
        public object Navigate(Uri navigateToUri, string target, string targetFeatures)
        {
            throw new InvalidOperationException("The HTML bridge is not enabled.");
        }

        public object Eval(string code)
        {
            throw new InvalidOperationException("The HTML bridge is not enabled.");
        }
    }

    public static class HtmlPage
    {
        private static readonly BrowserInformation browserInformation = new BrowserInformation { UserAgent = "" };

        /// <summary>
        /// Fixed at false, as is IsPopupWindowAllowed, whatever the host; in Silverlight these
        /// report whether the bridge and popups are allowed.
        /// </summary>
        public static bool IsEnabled
        {
            get { return false; }
        }

        public static bool IsPopupWindowAllowed
        {
            get { return false; }
        }

        public static HtmlWindow Window
        {
            get { return new HtmlWindow(); }
        }

        public static BrowserInformation BrowserInformation
        {
            get { return browserInformation; }
        }

        public static HtmlWindow PopupWindow(Uri navigateToUri, string target, HtmlPopupWindowOptions options)
        {
            throw new InvalidOperationException("The HTML bridge is not enabled.");
        }
    }
}
