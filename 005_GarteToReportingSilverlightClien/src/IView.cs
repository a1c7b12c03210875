/*
 * The drawing surface: content and adorner canvases, owning ViewManager, client size, and a redraw
 * request.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	using System.Windows;
	using System.Windows.Browser;
	using System.Windows.Controls;
	using System.Windows.Printing;

	public interface IView
	{
		Canvas ContentLayer { get; }
		Canvas AdornersLayer { get; }
		ViewManager ViewManager { get; }
		void UpdateView();
		Size ClientSize { get; }
	}
}
