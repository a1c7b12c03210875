// Stand-in for the product library's export filters: constructing one registers its format with
// the designer.
using System.Collections.Generic;
using System.Linq;

namespace GarteTo.Reporting.Export
{
    public abstract class ExportFilter
    {
        private static readonly List<ExportFilter> registered = new List<ExportFilter>();

        protected ExportFilter(string format)
        {
            Format = format;
            if (!registered.Any(filter => filter.GetType() == GetType()))
                registered.Add(this);
        }

        public string Format { get; private set; }

        public static IList<ExportFilter> Registered
        {
            get { return registered.AsReadOnly(); }
        }
    }
}

namespace GarteTo.Reporting.Export.Csv
{
    public class CsvExportFilter : ExportFilter
    {
        public CsvExportFilter() : base("CSV") { }
    }
}

namespace GarteTo.Reporting.Export.Excel
{
    public class ExcelExportFilter : ExportFilter
    {
        public ExcelExportFilter() : base("Excel") { }
    }
}

namespace GarteTo.Reporting.Export.ExcelXml
{
    public class ExcelXmlExportFilter : ExportFilter
    {
        public ExcelXmlExportFilter() : base("Excel XML") { }
    }
}

namespace GarteTo.Reporting.Export.Html
{
    public class HtmlExportFilter : ExportFilter
    {
        public HtmlExportFilter() : base("HTML") { }
    }
}

namespace GarteTo.Reporting.Export.Pdf
{
    public class PdfExportFilter : ExportFilter
    {
        public PdfExportFilter() : base("PDF") { }
    }
}

namespace GarteTo.Reporting.Export.Rtf
{
    public class RtfExportFilter : ExportFilter
    {
        public RtfExportFilter() : base("RTF") { }
    }
}
