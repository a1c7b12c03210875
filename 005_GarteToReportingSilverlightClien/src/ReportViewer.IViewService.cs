/*
 * Settings and callbacks the viewer exposes to its internal models. It provides styles for each
 * display state, page gap and margin, wheel speed, the service URL and the animation duration. It
 * also has methods that raise the hyperlink, document-loaded, page-loaded and error events.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	using System.Windows;
	using System.Windows.Media.Animation;

	internal interface IReportViewer
	{
		Style LoadingStateStyle { get; }
		Style RenderingStateStyle { get; }
		Style LoadingPageStyle { get; }
		Style NoReportStyle { get; }
		Style ErrorPresenterStyle { get; }
		Style PagePresenterStyle { get; }
		Style SelectStyle { get; }
		double PageGap { get; }
		double PageMargin { get; }
		double MouseWheelSpeed { get; }
		string ServiceUrl { get; }
		Duration AnimationDuration { get; }

		void RaiseHyperlinkClick(ReportHyperlinkEventArgs args);
		void RaiseDocumentLoaded(DocumentLoadedEventArgs args);
		void RaisePageLoaded(PageLoadedEventArgs args);
		void RaiseReportError(ReportErrorEventArgs args);
	}
}
