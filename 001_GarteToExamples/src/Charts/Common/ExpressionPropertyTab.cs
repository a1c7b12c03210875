/*
 * Supplies an "Expressions" property-grid tab that applies only to model Element objects and lists
 * their properties marked calculable, each wrapped in an ExpressionPropertyDescriptor; its icon
 * comes from an embedded bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using GarteTo.Framework;
using GarteTo.Framework.Model.Design;

using GarteTo.Instrumentation.Model;

namespace GarteTo.Examples.Charts.Common
{
	internal class ExpressionPropertyTab : UndoPropertyTab
	{
		public ExpressionPropertyTab()
		{
		}

		public override string TabName
		{
			get{ return "Expressions"; }
		}

		private static Bitmap LoadBitmap()
		{
			// The resource name is resolved against this type's namespace; if it is absent the
			// stream is null and the method returns null.
			System.IO.Stream stream = typeof(ExpressionPropertyTab).Assembly.GetManifestResourceStream(typeof(ExpressionPropertyTab), "ExpressionPropertyTab.bmp");
			Bitmap bitmap = null;
			if(stream != null)
			{
				bitmap = new Bitmap(stream);
				stream.Close();
			}
			return bitmap;
		}
		public override Bitmap Bitmap
		{
			get
			{
				Bitmap large_bitmap = LoadBitmap();
				// Each get builds a new bitmap, copies the loaded image onto it at the origin, so
				// anything beyond 16x16 is cut off, then disposes the loaded one.
				Bitmap small_bitmap = new Bitmap(16, 16);
				Graphics g = Graphics.FromImage(small_bitmap);
				g.DrawImage(large_bitmap, 0, 0);
				g.Dispose();
				large_bitmap.Dispose();
				return small_bitmap;
			}
		}

		public override bool CanExtend(object extendee) 
		{
			return extendee is GarteTo.Instrumentation.Model.Element;
		}
		
		public override PropertyDescriptorCollection GetPropertiesCore (Object component, Attribute[] attributes, ITypeDescriptorContext context) 
		{
			// Only properties carrying CalculableAttribute.Yes are kept, in the order
			// TypeDescriptor returns them.
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(component, new Attribute[] { GarteTo.Instrumentation.Model.CalculableAttribute.Yes });
			PropertyDescriptor[] arr = new PropertyDescriptor[pdc.Count];

			for(int i = 0; i < arr.Length; i++)
				arr[i] = new ExpressionPropertyDescriptor(pdc[i]);

			return new PropertyDescriptorCollection(arr);
		}
	}
}
