using System.Collections;
using GarteTo.Charts.DataSources;
using GarteTo.Charts;

namespace GarteTo.Examples.Charts.DataSources
{
    public class WorksCollection : CollectionBase
    {
        public WorksCollection()
        {
        }

        /// <summary>
        /// CollectionBase rejects null with ArgumentNullException, and duplicates are kept.
        /// </summary>
        public void Add(Work w)
        {
            this.List.Add(w);
        }
    }
}
