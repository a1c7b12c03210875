/*
 * Event data carrying the document that has finished loading.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	using System;

	public class DocumentLoadedEventArgs : EventArgs
	{
		public Document Document { get; set; }
	}
}
