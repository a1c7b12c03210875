/*
 * Holds the shared zoom mode and scale; the scale starts at 1.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
    public class Zoom
    {
        public Zoom()
        {
            Scale = 1;
        }

        public double Scale { get; set; }
        public ZoomMode Mode { get; set; }
    }
}
