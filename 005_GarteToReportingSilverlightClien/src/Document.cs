using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml.Linq;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// A rendered report on the server: its id there, its title and its pages.
    /// </summary>
    public class Document
    {
        private readonly List<Page> pages = new List<Page>();

        public string Id { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// The pages in order; the page at index i has PageNumber i + 1.
        /// </summary>
        public IList<Page> Pages
        {
            get { return pages; }
        }
    }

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

    /// <summary>
    /// A place in the report: a rectangle on a page, the page counted from 1.
    /// </summary>
    [DataContract(Name = "ReportRegion", Namespace = "http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server")]
    public class ReportRegion
    {
        public ReportRegion(int pageNumber, Rect rectangle)
        {
            PageNumber = pageNumber;
            Rectangle = rectangle;
        }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public Rect Rectangle { get; set; }
    }

    public class ThumbnailLoaded : EventArgs
    {
        public ImageSource ImageSource { get; set; }
        public int PageNumber { get; set; }
    }
}
