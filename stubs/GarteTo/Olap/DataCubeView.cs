// Stand-in for the product library's cube view: a bindable list of the cube's members along one
// dimension, each with its fields' values and the facts totalled over the other dimension.
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace GarteTo.Olap
{
    public enum ViewDimension
    {
        XDimension,
        YDimension
    }

    /// <summary>
    /// One row per innermost member of the primary dimension; a column per field of that
    /// dimension, by caption, and a column per fact. Filled again each time the cube is
    /// calculated.
    /// </summary>
    public class DataCubeView : DataView
    {
        private DataCube dataCube;
        private ViewDimension primaryDimension;

        public DataCubeView(IContainer container)
            : base(new DataTable("DataCubeView"))
        {
            if (container != null)
                container.Add(this);
        }

        public DataCube DataCube
        {
            get { return dataCube; }
            set
            {
                if (dataCube != null)
                    dataCube.Calculated -= dataCube_Calculated;
                dataCube = value;
                if (dataCube != null)
                    dataCube.Calculated += dataCube_Calculated;
                Fill();
            }
        }

        public ViewDimension PrimaryDimension
        {
            get { return primaryDimension; }
            set
            {
                primaryDimension = value;
                Fill();
            }
        }

        private void dataCube_Calculated(object sender, EventArgs e)
        {
            Fill();
        }

        private void Fill()
        {
            Table.Clear();
            Table.Columns.Clear();
            if (dataCube == null || !dataCube.IsCalculated)
                return;
            bool x = primaryDimension == ViewDimension.XDimension;
            FieldsCollection fields = x ? dataCube.XDimensions : dataCube.YDimensions;
            foreach (Field field in fields)
                Table.Columns.Add(field.Caption);
            foreach (Field fact in dataCube.Facts)
                Table.Columns.Add(fact.Caption, typeof(double));
            foreach (FieldItem member in dataCube.GetMembers(x).Where(m => m.Items.Count == 0 && m.Parent != null))
            {
                object[] row = new object[fields.Count + dataCube.Facts.Count];
                for (FieldItem level = member; level.Parent != null; level = level.Parent)
                    row[fields.IndexOf(level.Field)] = level.Value;
                for (int fact = 0; fact < dataCube.Facts.Count; fact++)
                {
                    double? value = x ? dataCube.GetFactValue(null, member, fact) : dataCube.GetFactValue(member, null, fact);
                    row[fields.Count + fact] = value.HasValue ? (object)value.Value : DBNull.Value;
                }
                Table.Rows.Add(row);
            }
        }
    }
}
