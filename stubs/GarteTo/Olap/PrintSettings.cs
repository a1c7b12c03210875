// Stand-in for the product library's print settings of a cube.
namespace GarteTo.Olap
{
    public class DataCubePrintSettings
    {
        /// <summary>
        /// The Y member columns on each page; pages are scaled to their width, so they always are.
        /// </summary>
        public bool DimensionsOnEveryPage { get; set; }

        /// <summary>
        /// The field caption and X member rows again on each page.
        /// </summary>
        public bool FieldCaptionsOnEveryPage { get; set; }

        /// <summary>
        /// Black on white instead of the style sheet's colours.
        /// </summary>
        public bool IgnoreColors { get; set; }

        public bool TitleOnEveryPage { get; set; }

        internal DataCubePrintSettings Clone()
        {
            return (DataCubePrintSettings)MemberwiseClone();
        }
    }
}
