/*
 * Draws its own cursor element on a canvas and moves it with the mouse so that the cursor's
 * hotspot sits under the pointer. Outside code calls the mouse handlers, and OnMoseMove either
 * moves the cursor or hides it. The hyperlink flag either loads a hand image or lets the view
 * manager's current tool pick the cursor again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace GarteTo.Reporting.Silverlight.Client
{
    public class CursorLayer : Canvas
    {
        private bool isCursorUnderHyperlink;

		private ViewManager viewManager;
		 
		public CursorLayer()
		{
			// The cursor starts hidden at 24x24 with its hotspot in the middle. It only becomes
			// visible on the first move inside the layer.
			CurrentCursor = new Cursor();
			CurrentCursor.CenterPointX = 0.5;
			CurrentCursor.CenterPointY = 0.5;
			CurrentCursor.Width = 24;
			CurrentCursor.Height = 24;
			CurrentCursor.Visibility = Visibility.Collapsed;
			Children.Add(CurrentCursor);
		}

        public Cursor CurrentCursor { get; set; }

        public bool IsCursorUnderHyperlink
        {
            get
            {
                return isCursorUnderHyperlink;
            }

            internal set
            {
                // CheckCursor runs only when the value actually changes, so setting the same value
                // again does not reload the hand image or reset the tool cursor.
                if (isCursorUnderHyperlink != value)
                {
                    isCursorUnderHyperlink = value;
                    CheckCursor();
                }
            }
        }

        public ViewManager ViewManager
        {
            get
            {
                return viewManager;
            }

            set
            {
                viewManager = value;
                // The layer registers itself under the CursorLayer type, so other code can get it
                // back from the view manager as a service.
                if (viewManager != null)
                    ViewManager.AddService(typeof(CursorLayer), this);
            }
        }

		public void OnMouseDown() 
		{ 
			CurrentCursor.IsCursorMouseDown = true; 
		} 
		 
		public void OnMouseUp() 
		{ 
			CurrentCursor.IsCursorMouseDown = false; 
		} 
		 
		public void OnMoseMove(Point position)
		{
			// CenterPointX and CenterPointY are fractions of the cursor size. With width 24 and
			// CenterPointX 0.5, a pointer at X 100 puts the cursor's left edge at 88.
			double newCursorY = position.Y - CurrentCursor.Height * CurrentCursor.CenterPointY;
			double newCursorX = position.X - CurrentCursor.Width * CurrentCursor.CenterPointX;

            // The bounds test uses the raw pointer position, not the shifted corner, so the cursor
            // image can hang past the layer edge while the pointer is still inside.
            if (position.X >= 0 && position.X <= ActualWidth && position.Y >= 0 && position.Y <= ActualHeight)
			{
				if (CurrentCursor.Visibility != Visibility.Visible)
				{
					CurrentCursor.Visibility = Visibility.Visible;
				}
				SetCursorPosition(newCursorX, newCursorY);
			}
			else
			{
				CurrentCursor.Visibility = Visibility.Collapsed;
			}
		}

		private void SetCursorPosition(double x, double y)
		{
			SetTop(CurrentCursor, y);
			SetLeft(CurrentCursor, x);
		}

		public void OnMoseLeave()
		{
			CurrentCursor.Visibility = Visibility.Collapsed;
		}

		public virtual void SetCursor(BitmapImage bitmapImage, double centerX, double centerY)
		{
			CurrentCursor.CursorImageSource = bitmapImage;
			// Any image set here is shown at 32x32, which replaces the starting 24x24 size.
			CurrentCursor.Width = 32;
			CurrentCursor.Height = 32;
			CurrentCursor.CenterPointX = centerX;
			CurrentCursor.CenterPointY = centerY;
		}

        private void CheckCursor()
        {
            // The hand image uses hotspot 0.3, 0.2, which is about 9.6, 6.4 pixels on the 32x32
            // cursor. When the flag clears, the active tool decides which cursor to show.
            if (IsCursorUnderHyperlink)
            {
                if (ViewManager != null)
                {
                    SetCursor(new BitmapImage(new System.Uri("/GarteTo.Reporting.Silverlight.ClientSL3;component/Resources/Images/Hand32.png", System.UriKind.Relative)), 0.3, 0.2);
                }
            }
            else
            {
                ViewManager.Tool.UpdateCursor();
            }
        }
    }
}
