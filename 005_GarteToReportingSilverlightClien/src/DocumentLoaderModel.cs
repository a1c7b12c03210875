/*
 * Stacks the document's pages on one canvas, which a scale transform zooms and Canvas.Left/Top
 * moves. Attach either lays the pages out at once or shows a progress control until DocumentLoaded
 * fires. LayOutPages builds one presenter per page, requests pages not yet loaded and records the
 * unscaled content size. Zoom modes, zooming around a point, scrolling, region display and
 * restored state all end in Apply, which owns the offset and clamps it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// The pages of the document, one under the other, scaled and moved as a whole. Until the
    /// document's pages are known it shows the loading state; then it asks the server for each
    /// page's content.
    /// </summary>
    internal class DocumentLoaderModel : ViewModel
    {
        private readonly Canvas pages = new Canvas();
        private readonly ScaleTransform scale = new ScaleTransform();
        private readonly List<PagePresenter> presenters = new List<PagePresenter>();
        /// <summary>
        /// This is where the canvas's top left sits in the view, in view pixels; Apply keeps it
        /// between the clamp limits and zero.
        /// </summary>
        private Point offset;
        /// <summary>
        /// The size of all pages with margins, before scaling; it is set by LayOutPages and used by
        /// Apply's clamp.
        /// </summary>
        private Size contentSize;

        public DocumentLoaderModel(ViewManager viewManager)
            : base(viewManager)
        {
            // The scale acts on the canvas as a whole, so presenter positions stay in unscaled
            // page units.
            pages.RenderTransform = scale;
        }

        private IReportViewer Viewer
        {
            get { return ViewManager.GetService<IReportViewer>(); }
        }

        protected internal override void Attach()
        {
            View.ContentLayer.Children.Add(pages);
            if (ViewManager.DocumentManager.State == DocumentState.Loaded)
                LayOutPages();
            else
            {
                Progress progress = new Progress { Text = ViewManager.LocalizationManager.PageLoading };
                if (Viewer.LoadingStateStyle != null)
                    progress.Style = Viewer.LoadingStateStyle;
                pages.Children.Add(progress);
                // Detach removes this handler again, so a detached model no longer lays out pages.
                ViewManager.DocumentManager.DocumentLoaded += DocumentManager_DocumentLoaded;
            }
        }

        protected internal override void Detach()
        {
            ViewManager.DocumentManager.DocumentLoaded -= DocumentManager_DocumentLoaded;
            foreach (PagePresenter presenter in presenters)
                presenter.Dispose();
            base.Detach();
        }

        private void DocumentManager_DocumentLoaded(object sender, EventArgs e)
        {
            LayOutPages();
        }

        private void LayOutPages()
        {
            // Clearing removes the progress control and any earlier presenters, so a second layout
            // does not stack duplicates.
            pages.Children.Clear();
            presenters.Clear();
            Document document = ViewManager.DocumentManager.Document;
            double top = Viewer.PageMargin, width = 0;
            for (int index = 0; index < document.Pages.Count; index++)
            {
                Page page = document.Pages[index];
                PagePresenter presenter = new PagePresenter { ViewManager = ViewManager };
                if (Viewer.PagePresenterStyle != null)
                    presenter.Style = Viewer.PagePresenterStyle;
                pages.Children.Add(presenter);
                presenter.Init(page, Viewer.LoadingPageStyle);
                Canvas.SetLeft(presenter, Viewer.PageMargin);
                Canvas.SetTop(presenter, top);
                presenters.Add(presenter);
                // With margin 10, gap 5 and three pages 100 high, the tops are 10, 115 and 220 and
                // top ends at 325. The content height is then 325 - 5 + 10 = 330, the last page's
                // bottom plus a margin.
                top += page.Height + Viewer.PageGap;
                width = Math.Max(width, page.Width);
                // Pages already loaded are not requested again; the request is by index, not by
                // page number.
                if (!page.IsLoaded)
                    ViewManager.DocumentManager.LoadPage(index);
            }
            contentSize = new Size(width + 2 * Viewer.PageMargin, top - Viewer.PageGap + Viewer.PageMargin);
            ChangeZoomMode(Zoom.Mode);
        }

        protected internal override void UpdateLayout()
        {
            if (Zoom.Mode != ZoomMode.Scale)
                ChangeZoomMode(Zoom.Mode);
        }

        /// <summary>
        /// Whole page and page width fit the first page to the view; scale keeps the scale.
        /// </summary>
        public override void ChangeZoomMode(ZoomMode mode)
        {
            Zoom.Mode = mode;
            // Without pages, or in scale mode, the current scale stays and only the offset is
            // clamped again.
            if (presenters.Count == 0 || mode == ZoomMode.Scale)
            {
                Apply(Zoom.Scale, offset, false);
                return;
            }
            Page first = presenters[0].Page;
            double margin = 2 * Viewer.PageMargin;
            // For a view 800 wide, a first page 580 wide and margin 10, fit is 800 / 600 = 1.33.
            double fit = (ClientSize.Width) / (first.Width + margin);
            if (mode == ZoomMode.WholePage)
                fit = Math.Min(fit, ClientSize.Height / (first.Height + margin));
            Apply(fit, new Point(0, 0), false);
        }

        public override void ChangeZoom(Point center, double newScale, bool animate)
        {
            // This is the content point under the centre before the zoom, so the new offset can
            // keep it there. Offset -100, scale 1 and centre 200 give 300; at scale 2 the offset
            // becomes 200 - 600 = -400.
            Point content = new Point((center.X - offset.X) / Zoom.Scale, (center.Y - offset.Y) / Zoom.Scale);
            base.ChangeZoom(center, newScale, animate);
            Apply(Zoom.Scale, new Point(center.X - content.X * Zoom.Scale, center.Y - content.Y * Zoom.Scale), animate);
        }

        public override void Scroll(double deltaX, double deltaY)
        {
            Apply(Zoom.Scale, new Point(offset.X + deltaX, offset.Y + deltaY), false);
        }

        /// <summary>
        /// Sets scale and offset; the offset is kept so that the content does not leave the view
        /// while it is larger than the view.
        /// </summary>
        private void Apply(double newScale, Point newOffset, bool animate)
        {
            Zoom.Scale = newScale;
            // If the scaled content is narrower than the view, the limit is 0 and the offset is
            // pinned to 0. Content 1200 wide in an 800 view lets X range from -400 to 0.
            double minX = Math.Min(0, ClientSize.Width - contentSize.Width * newScale);
            double minY = Math.Min(0, ClientSize.Height - contentSize.Height * newScale);
            offset = new Point(Math.Max(minX, Math.Min(0, newOffset.X)), Math.Max(minY, Math.Min(0, newOffset.Y)));
            Canvas.SetLeft(pages, offset.X);
            Canvas.SetTop(pages, offset.Y);
            if (animate)
            {
                DoubleAnimation animation = new DoubleAnimation { To = newScale, Duration = Viewer.AnimationDuration };
                scale.BeginAnimation(ScaleTransform.ScaleXProperty, animation);
                scale.BeginAnimation(ScaleTransform.ScaleYProperty, animation);
            }
            else
            {
                // Passing null removes any running animation, so the plain value set next takes
                // effect.
                scale.BeginAnimation(ScaleTransform.ScaleXProperty, null);
                scale.BeginAnimation(ScaleTransform.ScaleYProperty, null);
                scale.ScaleX = scale.ScaleY = newScale;
            }
        }

        /// <summary>
        /// Brings the page and the region on it to the top left of the view.
        /// </summary>
        internal void ShowRegion(ReportRegion region)
        {
            PagePresenter presenter = presenters.FirstOrDefault(p => p.Page.PageNumber == region.PageNumber);
            if (presenter == null)
                return;
            Point place = new Point(Canvas.GetLeft(presenter) + region.Rectangle.Left, Canvas.GetTop(presenter) + region.Rectangle.Top);
            // The region lands one page margin from the view's top left, unless the clamp in Apply
            // stops short near the content's end.
            Apply(Zoom.Scale, new Point(Viewer.PageMargin - place.X * Zoom.Scale, Viewer.PageMargin - place.Y * Zoom.Scale), false);
        }

        public override void ShowSearchResult(ReportRegion region)
        {
            ResetSearchResult();
            PagePresenter presenter = presenters.FirstOrDefault(p => p.Page.PageNumber == region.PageNumber);
            if (presenter != null)
                presenter.ShowSearch(region.Rectangle);
            ShowRegion(region);
        }

        public override void ResetSearchResult()
        {
            foreach (PagePresenter presenter in presenters)
                presenter.HideSearch();
        }

        protected internal override ViewState GetState()
        {
            return new ViewState { Scale = Zoom.Scale, Offset = offset };
        }

        protected internal override void SetState(ViewState state)
        {
            // Switching to scale mode keeps UpdateLayout from refitting and replacing the restored
            // scale.
            Zoom.Mode = ZoomMode.Scale;
            Apply(state.Scale, state.Offset, false);
        }
    }
}
