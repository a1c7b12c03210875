using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// What the mouse does in the view.
    /// </summary>
    public interface ITool
    {
        void UpdateCursor();
        void MouseDown(MouseEventArgs args);
        void MouseMove(MouseEventArgs args);
        void MouseUp(MouseEventArgs args);
    }

    public abstract class StandardTool : ITool
    {
        protected StandardTool(ViewManager viewManager)
        {
            ViewManager = viewManager;
        }

        public ViewManager ViewManager { get; private set; }

        /// <summary>
        /// The plain pointer.
        /// </summary>
        public virtual void UpdateCursor()
        {
            CursorLayer cursorLayer = ViewManager.GetService<CursorLayer>();
            if (cursorLayer != null)
                cursorLayer.CurrentCursor.Visibility = Visibility.Collapsed;
        }

        public virtual void MouseDown(MouseEventArgs args)
        {
        }

        public virtual void MouseMove(MouseEventArgs args)
        {
        }

        public virtual void MouseUp(MouseEventArgs args)
        {
        }
    }

    /// <summary>
    /// Dragging moves the pages.
    /// </summary>
    public class PanTool : StandardTool
    {
        private Point? last;

        public PanTool(ViewManager viewManager)
            : base(viewManager)
        {
        }

        public override void MouseDown(MouseEventArgs args)
        {
            last = args.GetPosition(ViewManager.View.ContentLayer);
        }

        public override void MouseMove(MouseEventArgs args)
        {
            if (last == null)
                return;
            Point current = args.GetPosition(ViewManager.View.ContentLayer);
            ViewManager.ViewModel.Scroll(current.X - last.Value.X, current.Y - last.Value.Y);
            last = current;
        }

        public override void MouseUp(MouseEventArgs args)
        {
            last = null;
        }
    }

    /// <summary>
    /// A click zooms in or out by a factor around the point clicked.
    /// </summary>
    public class ZoomStepTool : StandardTool
    {
        private readonly double factor;

        public ZoomStepTool(ViewManager viewManager, double factor)
            : base(viewManager)
        {
            this.factor = factor;
        }

        public override void MouseUp(MouseEventArgs args)
        {
            ViewModel model = ViewManager.ViewModel;
            model.ChangeZoom(args.GetPosition(ViewManager.View.ContentLayer), model.Zoom.Scale * factor, true);
        }
    }

    /// <summary>
    /// Dragging draws a rectangle, which the view is then zoomed to.
    /// </summary>
    public class ZoomToRegionTool : StandardTool
    {
        private readonly Rectangle selection = new Rectangle();
        private Point? start;

        public ZoomToRegionTool(ViewManager viewManager)
            : base(viewManager)
        {
        }

        public override void MouseDown(MouseEventArgs args)
        {
            start = args.GetPosition(ViewManager.View.AdornersLayer);
            selection.Style = ViewManager.GetService<IReportViewer>().SelectStyle;
            ViewManager.View.AdornersLayer.Children.Add(selection);
            MouseMove(args);
        }

        public override void MouseMove(MouseEventArgs args)
        {
            if (start == null)
                return;
            Rect rect = new Rect(start.Value, args.GetPosition(ViewManager.View.AdornersLayer));
            Canvas.SetLeft(selection, rect.Left);
            Canvas.SetTop(selection, rect.Top);
            selection.Width = rect.Width;
            selection.Height = rect.Height;
        }

        public override void MouseUp(MouseEventArgs args)
        {
            if (start == null)
                return;
            Rect rect = new Rect(start.Value, args.GetPosition(ViewManager.View.AdornersLayer));
            ViewManager.View.AdornersLayer.Children.Remove(selection);
            start = null;
            if (rect.Width < 4 || rect.Height < 4)
                return;
            ViewModel model = ViewManager.ViewModel;
            Size client = ViewManager.View.ClientSize;
            double factor = Math.Min(client.Width / rect.Width, client.Height / rect.Height);
            model.ChangeZoom(new Point(rect.Left, rect.Top), model.Zoom.Scale * factor, false);
            model.Scroll(-rect.Left, -rect.Top);
        }
    }
}
