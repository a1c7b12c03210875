/*
 * A templated control that shows one report page on a canvas from its template. Init sizes it to
 * the page and shows the page content. If the page has not loaded yet, Init shows a loading
 * placeholder and swaps in the content when Page.Loaded fires. A highlight template part sits over
 * the content and is placed over a search hit on this page. ViewManager must be set before Init,
 * and Dispose clears the canvas and drops the Page.Loaded subscription.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GarteTo.Reporting.Silverlight.Client.Utils;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// Both parts are looked up as optional: a missing canvas skips content display, and a missing
    /// highlight skips search marking.
    /// </summary>
    [TemplatePart(Name = pageCanvasName, Type = typeof(Canvas))]
    [TemplatePart(Name = hightlightName, Type = typeof(FrameworkElement))]
    public class PagePresenter : Control
    {
        Canvas pageCanvas;
        private const string pageCanvasName = "pageCanvas";
        private const string hightlightName = "hightlight";

        public PagePresenter()
        {
            DefaultStyleKey = typeof(PagePresenter);
        }

        /// <summary>
        /// Must be set before Init. SetLoadingState reads its localization manager and
        /// SetPageContent reads its search result.
        /// </summary>
        public ViewManager ViewManager { get; internal set; }

        #region Overriden method

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            pageCanvas = GetTemplateChild(pageCanvasName) as Canvas;

            Hightlight = GetTemplateChild(hightlightName) as FrameworkElement;
        }

        #endregion

        #region Public

        public FrameworkElement Hightlight { get; private set; }
        public Page Page { get; private set; }

        public void Init(Page page, Style loadingPageStyle)
        {
            // Applying the template first fills pageCanvas and Hightlight before content is
            // placed. Without it pageCanvas could still be null, and nothing would be shown.
            ApplyTemplate();
            Page = page;
            Width = page.Width;
            Height = page.Height;
            if (page.IsLoaded)
            {
                SetPageContent();
            }
            else
            {
                SetLoadingState(loadingPageStyle);
            }
        }

        #endregion

        #region Private

        private void SetLoadingState(Style loadingPageStyle)
        {
            var loadingPagePresenter = new LoadingPagePresenter();
            // The placeholder takes the localized loading text, and the optional style replaces
            // its own when given.
            loadingPagePresenter.LoadingText = ViewManager.LocalizationManager.PageLoading;
            if (loadingPageStyle != null)
                loadingPagePresenter.Style = loadingPageStyle;
            if (pageCanvas != null)
            {
                pageCanvas.Children.Clear();
                loadingPagePresenter.Height = Page.Height;
                loadingPagePresenter.Width = Page.Width;
                pageCanvas.Children.Add(loadingPagePresenter);
                // The swap to real content is wired only when a canvas exists. Dispose removes
                // this handler again.
                Page.Loaded += page_Loaded;
            }
        }

        private void SetPageContent()
        {
            if (pageCanvas != null)
            {
                pageCanvas.Children.Clear();
                var content = Page.PageContent;
                // An element can have only one parent. If the content already sits in another
                // canvas, that canvas is cleared so the content can be added here.
                if (content.Parent != null)
                {
                    var panel = content.Parent as Canvas;
                    panel.Children.Clear();
                }
                pageCanvas.Children.Add(content);
                if (Hightlight != null)
                {
                    // The highlight is added after the content, so it lies above it in the canvas.
                    pageCanvas.Children.Add(Hightlight);
                }

                //Подсветка результатов поиска
                if (ViewManager.DocumentManager.SearchResult.TextFound)
                {
                    var region = ViewManager.DocumentManager.SearchResult.Region;
                    // Only a hit on this presenter's own page is marked.
                    if (region.PageNumber == Page.PageNumber)
                    {
                        ShowSearch(region.Rectangle);
                    }
                }
            }
        }

        private void page_Loaded(object sender, EventArgs e)
        {
            SetPageContent();
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Page.Loaded holds a reference to this presenter until the handler is removed here.
        /// </summary>
        internal void Dispose()
        {
            pageCanvas.Children.Clear();
            Page.Loaded -= page_Loaded;
        }

        #endregion

        /// <summary>
        /// The rectangle is taken in canvas coordinates. Its left and top position the highlight,
        /// and its size becomes the highlight's size.
        /// </summary>
        public void ShowSearch(Rect rect)
        {
            if (Hightlight != null)
            {
                Canvas.SetLeft(Hightlight, rect.Left);
                Canvas.SetTop(Hightlight, rect.Top);
                Hightlight.Width = rect.Width;
                Hightlight.Height = rect.Height;
                Hightlight.Visibility = Visibility.Visible;
            }
        }

        public void HideSearch()
        {
            if (Hightlight != null)
            {
                // Only visibility changes, so the last position and size remain for the next
                // ShowSearch.
                Hightlight.Visibility = Visibility.Collapsed;
            }
        }
    }
}
