using System.Runtime.Serialization;
using System.Windows;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// A place in the report: a rectangle on a page, the page counted from 1.
    /// </summary>
    [DataContract(Name = "ReportRegion", Namespace = "http://schemas.datacontract.org/2004/07/GarteTo.Reporting.Silverlight.Server")]
    public class ReportRegion
    {
        public ReportRegion(int pageNumber, Rect rectangle)
        {
            PageNumber = pageNumber;
            Rectangle = rectangle;
        }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public Rect Rectangle { get; set; }
    }
}
