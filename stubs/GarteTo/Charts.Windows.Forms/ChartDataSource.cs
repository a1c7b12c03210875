// Stand-in for the product library's chart data source: a named list the chart's series read.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using GarteTo.Framework.Data;

namespace GarteTo.Charts.Windows.Forms
{
    public class ChartDataSource : Component
    {
        private object dataSource;

        public ChartDataSource(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public ChartDataSource(object dataSource, string dataSourceName)
        {
            DataSource = dataSource;
            DataSourceName = dataSourceName;
        }

        /// <summary>
        /// A DataTable or DataView (read through its rows' views), a BindingSource, any other
        /// list source or an enumeration of objects.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                ListSource.Watch(value);
            }
        }

        public string DataSourceName { get; set; }

        public string DataMember { get; set; }

        /// <summary>
        /// The items the series bind to: the list the source and its DataMember lead to.
        /// </summary>
        public IEnumerable GetItems()
        {
            return ListSource.GetItems(DataSource, DataMember);
        }
    }

    public class ChartDataSourceCollection : Collection<ChartDataSource>
    {
        public void AddRange(ChartDataSource[] sources)
        {
            foreach (ChartDataSource source in sources)
                Add(source);
        }
    }
}
