// Stand-in for the product library's designer property tab base.
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace GarteTo.Framework.Model.Design
{
    /// <summary>
    /// A property grid tab whose subclasses list properties through GetPropertiesCore.
    /// </summary>
    public abstract class UndoPropertyTab : PropertyTab
    {
        public abstract PropertyDescriptorCollection GetPropertiesCore(object component, Attribute[] attributes, ITypeDescriptorContext context);

        public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
        {
            return GetPropertiesCore(component, attributes, null);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attributes)
        {
            return GetPropertiesCore(component, attributes, context);
        }
    }
}
