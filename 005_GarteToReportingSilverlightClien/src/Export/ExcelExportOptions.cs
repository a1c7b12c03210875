/*
 * Excel export settings: an accuracy value and three sheet-layout flags, on top of the common
 * export options.
 */
namespace GarteTo.Reporting.Silverlight.Client.Export
{
	public class ExcelExportOptions : ExportOptions
	{
		public float Accuracy { get; set; }
		public bool DocumentOnSheet { get; set; }
		public bool PagePerSheet { get; set; }
		public bool WithoutPageBreaks { get; set; }
	}
}
