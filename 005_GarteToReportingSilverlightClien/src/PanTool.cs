/*
 * A mouse tool that scrolls the view while the button is held, by the distance the pointer moves,
 * measured against the content layer.
 */
using System.Windows;
using System.Windows.Input;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// Dragging moves the pages.
    /// </summary>
    public class PanTool : StandardTool
    {
        /// <summary>
        /// Holds the last pointer position during a drag, and null when there is no drag.
        /// </summary>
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
            // The scroll uses the step since the previous move, not since the press: moving from
            // (10,10) to (14,7) scrolls by 4 and -3, and (14,7) becomes the new reference.
            ViewManager.ViewModel.Scroll(current.X - last.Value.X, current.Y - last.Value.Y);
            last = current;
        }

        public override void MouseUp(MouseEventArgs args)
        {
            last = null;
        }
    }
}
