/*
 * Event data carrying the number of a selected page, fixed at construction and read-only
 * afterwards.
 */
using System;

namespace GarteTo.Reporting.Silverlight.Client
{
    public class PageSelectedEventArgs : EventArgs
    {
        private readonly int pageNumber;

        public PageSelectedEventArgs(int pageNumber)
        {
            this.pageNumber = pageNumber;
        }

        public int PageNumber
        {
            get { return pageNumber; }
        }
    }
}
