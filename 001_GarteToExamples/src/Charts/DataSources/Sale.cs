using System;

namespace GarteTo.Examples.Charts.DataSources
{
    /// <summary>
    /// One sale of the business objects source: how many were sold, and when.
    /// </summary>
    public class Sale
    {
        private readonly int count;
        private readonly DateTime date;

        public Sale(int count, DateTime date)
        {
            this.count = count;
            this.date = date;
        }

        public int Count
        {
            get { return count; }
        }

        public DateTime Date
        {
            get { return date; }
        }
    }
}
