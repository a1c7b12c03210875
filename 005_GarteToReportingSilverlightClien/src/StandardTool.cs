/*
 * Base class for the viewer's mouse tools. It keeps the ViewManager and provides empty mouse
 * handlers, so a tool overrides only the events it uses.
 */
using System.Windows;
using System.Windows.Input;

namespace GarteTo.Reporting.Silverlight.Client
{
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
            // GetService returns null when no CursorLayer is registered, and then the cursor is
            // left as it is.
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
}
