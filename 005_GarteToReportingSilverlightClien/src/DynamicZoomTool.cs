/*
 * Zooms by vertical drag. MouseDown records the press point and the current scale. MouseMove
 * rescales relative to both while the button is held, and MouseUp ends the drag.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	using System;

	using System.Windows;
	using System.Windows.Input;
	
	using System.Windows.Media.Imaging;

	public class DynamicZoomTool : StandardTool
	{
		// Fields---------------------------------------------------------------

		private const double scaleFactor = 0.01;
		private bool mousePressed;
		private bool remembered;
		private Point startPoint;
		private double startScale;

		// Creation & destruction-----------------------------------------------
		public DynamicZoomTool(ViewManager manager)
			: base(manager)
		{
		}

		// ITool members--------------------------------------------------------

		public override void UpdateCursor()
		{
			if (ViewManager != null)
			{
				var cursorLayer = ViewManager.GetService<CursorLayer>();
				cursorLayer.SetCursor(new BitmapImage(new System.Uri("/GarteTo.Reporting.Silverlight.ClientSL3;component/Resources/Images/ZoomDynamicEnabled32.png", UriKind.Relative)), 0.5, 0.5);
			}
		}

		public override void MouseDown(MouseEventArgs args)
		{
			mousePressed = true;
			startPoint = args.GetPosition(ViewManager.View.ContentLayer);
			startScale = ViewManager.ViewModel.Zoom.Scale;
		}

		public override void MouseMove(MouseEventArgs args)
		{
			if (mousePressed)
			{
				if (!remembered)
				{
					remembered = true;
				}

				const double maxZoom = 10.0;
				const double minZoom = 0.1;

				var currentPoint = args.GetPosition(ViewManager.View.ContentLayer);
				// Each pixel dragged upward adds 1% of the starting scale. From 1.0, dragging up
				// 50 px gives 1.5 and dragging down 50 px gives 0.5. Dragging down more than 100
				// px would go to zero or below, which the clamp stops at 0.1.
				var scale = startScale * (1 + ((startPoint.Y - currentPoint.Y) * scaleFactor));
				
				// The zoom is anchored at the press point, and the result is clamped to the 0.1 to
				// 10 range.
				ViewManager.ViewModel.ChangeZoom(startPoint, Math.Min(maxZoom, Math.Max(minZoom, scale)), false);
			}
		}

		public override void MouseUp(MouseEventArgs args)
		{
			mousePressed = false;
			remembered = false;
		}
	}
}
