using System;
using System.Windows;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// What the viewer shows: a view model puts its content into the view's layers while it is
    /// attached.
    /// </summary>
    public abstract class ViewModel
    {
        protected ViewModel(ViewManager viewManager)
        {
            ViewManager = viewManager;
        }

        public ViewManager ViewManager { get; private set; }

        public Zoom Zoom
        {
            get { return ViewManager.Zoom; }
        }

        protected IView View
        {
            get { return ViewManager.View; }
        }

        protected Size ClientSize
        {
            get { return View.ClientSize; }
        }

        protected internal abstract void Attach();

        protected internal virtual void Detach()
        {
            View.ContentLayer.Children.Clear();
            View.AdornersLayer.Children.Clear();
        }

        /// <summary>
        /// Lays the content out again for the view's size.
        /// </summary>
        protected internal virtual void UpdateLayout()
        {
        }

        /// <summary>
        /// Scales the content, keeping the point under center where it is; the scale stays
        /// within 0.1 to 10. Here, without content, the mode and scale are only kept.
        /// </summary>
        public virtual void ChangeZoom(Point center, double scale, bool animate)
        {
            Zoom.Mode = ZoomMode.Scale;
            Zoom.Scale = Math.Min(10, Math.Max(0.1, scale));
        }

        public virtual void ChangeZoomMode(ZoomMode mode)
        {
            Zoom.Mode = mode;
        }

        public virtual void Scroll(double deltaX, double deltaY)
        {
        }

        /// <summary>
        /// Brings the region into view and marks it.
        /// </summary>
        public virtual void ShowSearchResult(ReportRegion region)
        {
        }

        public virtual void ResetSearchResult()
        {
        }

        protected internal virtual ViewState GetState()
        {
            return new ViewState { Scale = Zoom.Scale };
        }

        protected internal virtual void SetState(ViewState state)
        {
        }
    }
}
