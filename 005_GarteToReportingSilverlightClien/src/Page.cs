using System;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Xml.Linq;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// One page: its size, and its content once the server has sent its XAML.
    /// </summary>
    public class Page
    {
        private readonly ViewManager viewManager;
        private string xamlContent;

        public Page(Document document, int pageNumber, float width, float height, ViewManager viewManager)
        {
            Document = document;
            PageNumber = pageNumber;
            Width = width;
            Height = height;
            this.viewManager = viewManager;
        }

        public Document Document { get; private set; }
        public int PageNumber { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
        public bool IsLoading { get; set; }

        public bool IsLoaded
        {
            get { return PageContent != null; }
        }

        public FrameworkElement PageContent { get; private set; }

        /// <summary>
        /// Raised when the content has arrived.
        /// </summary>
        public event EventHandler Loaded;

        /// <summary>
        /// The page's XAML. Setting it builds the content, asks the fonts manager for the fonts
        /// it names, and raises Loaded.
        /// </summary>
        public string XamlContent
        {
            get { return xamlContent; }
            set
            {
                xamlContent = value;
                foreach (string fontFamily in XDocument.Parse(value).Descendants().Select(e => (string)e.Attribute("FontFamily")).Where(f => f != null).Distinct())
                    viewManager.DocumentManager.FontsManager.RequestFont(fontFamily);
                PageContent = (FrameworkElement)XamlReader.Parse(value);
                IsLoading = false;
                if (Loaded != null)
                    Loaded(this, EventArgs.Empty);
            }
        }
    }
}
