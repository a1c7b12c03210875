/*
 * Event data carrying one page's thumbnail image and its page number.
 */
using System;
using System.Windows.Media;

namespace GarteTo.Reporting.Silverlight.Client
{
    public class ThumbnailLoaded : EventArgs
    {
        public ImageSource ImageSource { get; set; }
        public int PageNumber { get; set; }
    }
}
