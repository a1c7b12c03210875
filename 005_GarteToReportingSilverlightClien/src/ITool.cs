using System.Windows.Input;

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
}
