using System.Windows;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// The place a view model shows: its scale and the offset of its content.
    /// </summary>
    public class ViewState
    {
        public double Scale { get; set; }
        public Point Offset { get; set; }
    }
}
