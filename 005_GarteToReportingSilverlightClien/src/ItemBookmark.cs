namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// A bookmark of the report's tree: its text, the region it leads to, and the bookmarks
    /// under it.
    /// </summary>
    public class ItemBookmark
    {
        private readonly ItemBookmarkCollection collection = new ItemBookmarkCollection();

        public string Name { get; set; }

        public ReportRegion reportRegion;

        public ItemBookmarkCollection Collection
        {
            get { return collection; }
        }
    }
}
