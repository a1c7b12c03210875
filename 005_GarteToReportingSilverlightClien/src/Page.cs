using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml.Linq;
using GarteTo.Reporting.Silverlight.Client.Fonts;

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
        /// it names, gives the text each font as it arrives, and raises Loaded.
        /// </summary>
        public string XamlContent
        {
            get { return xamlContent; }
            set
            {
                xamlContent = value;
                PageContent = (FrameworkElement)XamlReader.Parse(value);
                FontsManager fonts = viewManager.DocumentManager.FontsManager;
                string[] families = XDocument.Parse(value).Descendants().Select(e => (string)e.Attribute("FontFamily")).Where(f => f != null).Distinct().ToArray();
                // The manager outlives the document: the page stops listening once all its fonts are in.
                EventHandler<EventArgs> fontLoaded = null;
                Action setFonts = () =>
                {
                    SetFonts(fonts);
                    if (families.All(f => fonts.GetFont(f) != null))
                        fonts.FontLoaded -= fontLoaded;
                };
                fontLoaded = (sender, e) => PageContent.Dispatcher.BeginInvoke(setFonts);
                fonts.FontLoaded += fontLoaded;
                foreach (string fontFamily in families)
                    fonts.RequestFont(fontFamily);
                setFonts();
                IsLoading = false;
                if (Loaded != null)
                    Loaded(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gives the text of the page whose font family has arrived that font, as Silverlight's
        /// FontSource does.
        /// </summary>
        private void SetFonts(FontsManager fonts)
        {
            Dictionary<string, FontSource> sources = new Dictionary<string, FontSource>();
            foreach (DependencyObject text in Descendants(PageContent))
            {
                FontFamily family = text.ReadLocalValue(TextElement.FontFamilyProperty) as FontFamily;
                byte[] font = family == null ? null : fonts.GetFont(family.Source);
                if (font == null)
                    continue;
                FontSource source;
                if (!sources.TryGetValue(family.Source, out source))
                    sources[family.Source] = source = new FontSource(new MemoryStream(font));
                text.SetFontSource(source);
            }
        }

        private static IEnumerable<DependencyObject> Descendants(DependencyObject element)
        {
            return new[] { element }.Concat(LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>().SelectMany(Descendants));
        }
    }
}
