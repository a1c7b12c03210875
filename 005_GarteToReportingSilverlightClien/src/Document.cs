using System.Collections.Generic;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// A rendered report on the server: its id there, its title and its pages.
    /// </summary>
    public class Document
    {
        private readonly List<Page> pages = new List<Page>();

        public string Id { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// The pages in order; the page at index i has PageNumber i + 1.
        /// </summary>
        public IList<Page> Pages
        {
            get { return pages; }
        }
    }
}
