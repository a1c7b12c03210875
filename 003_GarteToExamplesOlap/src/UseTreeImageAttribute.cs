using System;

namespace GarteTo.Examples.Olap
{
	/// <summary>
	/// Names the picture a sample shows in the samples tree.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal class UseTreeImageAttribute : Attribute
	{
		private TreeImages image;

		public UseTreeImageAttribute(TreeImages image)
		{
			this.image = image;
		}

		public TreeImages Image
		{
			get { return image; }
		}

		/// <summary>
		/// The image the sample type names, or the OLAP sample image when it names none.
		/// </summary>
		public static TreeImages GetImage(Type sampleType)
		{
			UseTreeImageAttribute attribute = (UseTreeImageAttribute)GetCustomAttribute(sampleType, typeof(UseTreeImageAttribute));
			return attribute == null ? TreeImages.SampleOLAP : attribute.Image;
		}
	}
}
