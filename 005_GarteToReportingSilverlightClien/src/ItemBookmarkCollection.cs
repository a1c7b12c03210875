using System.Collections.ObjectModel;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// Being observable, the collection tells bound item controls when bookmarks are added or
    /// removed.
    /// </summary>
    public class ItemBookmarkCollection : ObservableCollection<ItemBookmark>
    {
    }
}
