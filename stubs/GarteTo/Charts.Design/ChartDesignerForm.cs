// Stand-in for the product library's chart designer: a dialog with a property grid over the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GarteTo.Olap.Windows.Forms;

namespace GarteTo.Charts.Design
{
    public class ChartDesignerForm : Form
    {
        private readonly List<Action> revert = new List<Action>();

        public ChartDesignerForm(Chart chart)
        {
            ClientSize = new System.Drawing.Size(420, 480);
            DialogLayout.Build(this, "Chart designer", new PropertyGrid { SelectedObject = chart });
            Keep(chart);
        }

        /// <summary>
        /// Puts the chart back as it was when the designer opened.
        /// </summary>
        public void Revert()
        {
            revert.ForEach(action => action());
        }

        /// <summary>
        /// The grid edits the chart itself, so what it shows is kept: each browsable property, and
        /// the items of each list with their own properties.
        /// </summary>
        private void Keep(object target)
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(target, new Attribute[] { BrowsableAttribute.Yes }))
            {
                object value = property.GetValue(target);
                IList list = value as IList;
                if (list != null)
                {
                    object[] items = list.Cast<object>().ToArray();
                    revert.Add(() =>
                    {
                        list.Clear();
                        foreach (object item in items)
                            list.Add(item);
                    });
                    foreach (object item in items)
                        Keep(item);
                }
                else if (!property.IsReadOnly)
                    revert.Add(() => property.SetValue(target, value));
            }
        }
    }
}
