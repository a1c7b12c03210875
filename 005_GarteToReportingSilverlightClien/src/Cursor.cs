using System.Windows.Controls;
using System.Windows.Media;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// The image the cursor layer moves with the pointer; its centre point, in fractions of its
    /// size, is the hot spot.
    /// </summary>
    public class Cursor : ContentControl
    {
        private readonly Image image = new Image { Stretch = Stretch.Fill };

        public Cursor()
        {
            Content = image;
            IsHitTestVisible = false;
        }

        public double CenterPointX { get; set; }
        public double CenterPointY { get; set; }
        public bool IsCursorMouseDown { get; set; }

        public ImageSource CursorImageSource
        {
            get { return image.Source; }
            set { image.Source = value; }
        }
    }
}
