/*
 * Keeps Work items in a CollectionBase list, with Add taking a Work.
 */
using System.Collections.Generic;
using System.Collections;

namespace GarteTo.Examples.Olap.BusinessObjects
{
    public class WorksCollection : CollectionBase 
    {

        public WorksCollection()
        {

        }
        public void Add(Work w)
        {
            // CollectionBase's List wrapper runs its OnInsert hooks before storing the item.
            List.Add(w);
        }
    }
}
