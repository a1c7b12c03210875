/*
 * Event data naming the document and the loaded page's number.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	using System;

	public class PageLoadedEventArgs : EventArgs
	{
		public Document Document { get; set; }
		public int PageNumber { get; set; }
	}
}
