// Stand-in for the product library's report components: where templates are kept and found.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using GarteTo.Reporting.DOM;

namespace GarteTo.Reporting.Components
{
    /// <summary>
    /// A report kept in a file.
    /// </summary>
    public class FileReportSlot
    {
        public string FilePath { get; set; }

        /// <summary>
        /// Writes the document to FilePath.
        /// </summary>
        public void SaveReport(Document document)
        {
            using (FileStream stream = File.Create(FilePath))
                document.Save(stream);
        }
    }

    public class ReportManager
    {
        private readonly Collection<FileReportSlot> reports = new Collection<FileReportSlot>();

        public Collection<FileReportSlot> Reports
        {
            get { return reports; }
        }
    }

    /// <summary>
    /// A source of data for a subreport.
    /// </summary>
    public interface IReportSource
    {
    }

    /// <summary>
    /// Finds the templates that subreports name.
    /// </summary>
    public interface IResolveSubReport
    {
        Document GetSubReportTemplate(string name);
        StringCollection GetAvailableTemplateNames();
        IReportSource GetSubReportSource(string name);
    }
}
