/*
 * Contract for a receiver of forwarded mouse wheel events.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
    internal interface IMouseWheelListener
	{
        void OnMouseWheel(MouseWheelEventArgs e);
	}
}
