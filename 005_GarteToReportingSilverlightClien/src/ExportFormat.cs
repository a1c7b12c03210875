/*
 * The five report export formats: PDF, XPS, Excel, HTML and RTF.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	#region Using

	using Export;
	using System.Windows;
	using System.Windows.Browser;
	using System.Windows.Controls;
	using GarteTo.Reporting.Silverlight.Client.Localization;
	using System.Resources;
	using System.Windows.Resources;

	#endregion

	public enum ExportFormat
	{
		Pdf,
		Xps,
		Excel,
		Html,
		Rtf
	}
	
}
