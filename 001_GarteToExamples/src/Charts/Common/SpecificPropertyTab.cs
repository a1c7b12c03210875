/*
 * Property grid tab that lets a subscriber choose which properties appear. GetProperties takes the
 * base tab's list. When FilterProperty has handlers, it raises the event once per property with
 * new args and keeps only the properties whose Include ends up true, in their original order.
 * Without handlers, the base list is returned unchanged.
 */
using System;
using System.Windows.Forms.PropertyGridInternal;
using System.Drawing;
using System.ComponentModel;
using System.Collections;

namespace GarteTo.Examples.Charts.Common
{
    public class FilterPropertyEvantArgs : EventArgs
    {
        PropertyDescriptor propertyDescriptor;
        /// <summary>
        /// Defaults to false, so a property is dropped unless some handler opts it in.
        /// </summary>
        bool include;

        public FilterPropertyEvantArgs(PropertyDescriptor propertyDescriptor)
        {
            this.propertyDescriptor = propertyDescriptor;
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return propertyDescriptor; }
        }

        public bool Include
        {
            get { return include; }
            set { include = value; }
        }
    }

    public class SpecificPropertyTab : PropertiesTab
    {
        public event FilterPropertyEventHandler FilterProperty;

        public override Bitmap Bitmap
        {
            // Returns a new blank 10x10 bitmap on each call as the tab's icon.
            get { return new Bitmap(10, 10); }
        }

        public SpecificPropertyTab()
            : base()
        {
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attributes)
        {
            PropertyDescriptorCollection filteredProperties = base.GetProperties(context, component, attributes);

            if (FilterProperty != null)
            {
                ArrayList propertyList = new ArrayList();
                foreach (PropertyDescriptor property in filteredProperties)
                {
                    FilterPropertyEvantArgs args = new FilterPropertyEvantArgs(property);
                    // Every handler receives the same args object, so the last handler to set
                    // Include decides the outcome.
                    FilterProperty(this, args);
                    if (args.Include)
                        propertyList.Add(args.PropertyDescriptor);
                }

                PropertyDescriptor[] pd = new PropertyDescriptor[propertyList.Count];
                for (int i = 0; i < propertyList.Count; i++)
                    pd[i] = propertyList[i] as PropertyDescriptor;
                return new PropertyDescriptorCollection(pd);
            }
            else
            {
                return filteredProperties;
            }
        }
    }
}
