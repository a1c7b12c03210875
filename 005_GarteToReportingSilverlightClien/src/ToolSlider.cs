/*
 * A slider that raises one DragCompleted event of its own when either its horizontal or vertical
 * thumb finishes a drag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GarteTo.Reporting.Silverlight.Client.Utils;

namespace GarteTo.Reporting.Silverlight.Client
{
	public class ToolSlider : Slider
	{
		public event EventHandler DragCompleted;

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Thumbs are found by template part name. A template without one of them simply gets
			// no handler for that orientation.
			var htThumb = GetTemplateChild("HorizontalThumb") as Thumb;
			if (htThumb != null)
				htThumb.DragCompleted += Thumb_DragCompleted;
			var vtThumb = GetTemplateChild("VerticalThumb") as Thumb;
			if (vtThumb != null)
				vtThumb.DragCompleted += Thumb_DragCompleted;
		}

		void Thumb_DragCompleted(object sender, DragCompletedEventArgs e)
		{
			if (DragCompleted != null)
				DragCompleted(this, EventArgs.Empty);
		}
	}
}
