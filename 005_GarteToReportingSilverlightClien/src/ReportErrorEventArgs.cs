/*
 * Carries a report service error detail, the related view model, and a settable Handled flag.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	#region Using

	using ReportService;
	using System;
	
	#endregion

	public class ReportErrorEventArgs : EventArgs
	{
		public ExceptionDetailBase Exception { get; set; }
		public ViewModel ViewModel { get; set; }
		public bool Handled { get; set; }
	}
}
