/*
 * MouseDown adds a styled rectangle to the adorners layer, MouseMove stretches it from the start
 * point to the pointer, and MouseUp removes it and zooms. The start point is null whenever no drag
 * is in progress, so moves and releases without a prior press do nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace GarteTo.Reporting.Silverlight.Client
{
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
            // Sizes the rectangle at once, at zero width and height.
            MouseMove(args);
        }

        public override void MouseMove(MouseEventArgs args)
        {
            if (start == null)
                return;
            // Rect built from two points normalises them, so dragging up or to the left also gives
            // a positive width and height.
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
            // Drags under 4 pixels in either direction are treated as clicks and zoom nothing.
            if (rect.Width < 4 || rect.Height < 4)
                return;
            ViewModel model = ViewManager.ViewModel;
            Size client = ViewManager.View.ClientSize;
            // The tighter side wins. For example, with an 800×600 client and a 200×100 region,
            // min(4, 6) = 4, so the scale is multiplied by 4.
            double factor = Math.Min(client.Width / rect.Width, client.Height / rect.Height);
            model.ChangeZoom(new Point(rect.Left, rect.Top), model.Zoom.Scale * factor, false);
            // Scrolls by the region's top-left corner so that corner moves toward the view's
            // origin.
            model.Scroll(-rect.Left, -rect.Top);
        }
    }
}
