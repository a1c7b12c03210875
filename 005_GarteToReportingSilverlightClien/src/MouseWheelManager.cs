/*
 * Turns wheel events on a root element into whole-step notices and sends them to the elements
 * under the pointer that implement IMouseWheelListener.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace GarteTo.Reporting.Silverlight.Client
{
    public class MouseWheelManager
    {
        private readonly UIElement _rootVisual;

        public MouseWheelManager(UIElement rootVisual)
        {
            if (rootVisual == null)
                throw new ArgumentNullException("rootVisual");

            _rootVisual = rootVisual;
            _rootVisual.MouseWheel += _rootVisual_MouseWheel;
        }

        void _rootVisual_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // e.Delta is an int, so this is integer division. A delta of 240 gives 2 and -120
            // gives -1, while 60 gives 0 and is dropped.
            double delta = e.Delta / 120;
            if (delta != 0 && sender is UIElement)
            {
                var posInSender = e.GetPosition((UIElement)sender);
                var args = new MouseWheelEventArgs(delta, posInSender);
                SendToListener(args);
                // The original event is marked handled only if some listener handled the forwarded
                // notice.
                e.Handled = args.Handled;
            }
        }

        private void SendToListener(MouseWheelEventArgs wheelArgs)
        {
            // Elements under the point come back topmost first. The first listener that sets
            // Handled stops the loop, so listeners further down are never called.
            var list = VisualTreeHelper.FindElementsInHostCoordinates(wheelArgs.Location, _rootVisual);
            foreach (var element in list)
            {
                if (element is IMouseWheelListener)
                {
                    ((IMouseWheelListener)element).OnMouseWheel(wheelArgs);
                    if (wheelArgs.Handled)
                        break;
                }
            }
        }
    }
}
