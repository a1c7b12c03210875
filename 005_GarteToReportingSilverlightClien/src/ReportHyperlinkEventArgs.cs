/*
 * Carries a report hyperlink fixed at construction and a settable Handled flag.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	using System;

	public class ReportHyperlinkEventArgs : EventArgs
	{
		public ReportHyperlinkEventArgs(string hyperlink)
		{
			Hyperlink = hyperlink;
		}

		public string Hyperlink { get; private set; }
		public bool Handled { get; set; }
	}
}
