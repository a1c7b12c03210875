/*
 * Supplies the progress indicator shown while a report renders, styled with the viewer's
 * RenderingStateStyle. UpdateInstance binds its text to the localized ProgressRendering string and
 * centres it on the content layer.
 */
namespace GarteTo.Reporting.Silverlight.Client
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;

	internal class DocumentRenderModel : StaticViewModel<Progress>
	{
		// Creation & destruction-----------------------------------------------
		public DocumentRenderModel(ViewManager viewManager)
			: base(viewManager)
		{
		}

		// StaticViewModel<>----------------------------------------------------

		protected override Style GetStyle()
		{
			return ViewManager.GetService<IReportViewer>().RenderingStateStyle;
		}

		protected override void UpdateInstance(Progress instance)
		{
			base.UpdateInstance(instance);

			Binding progressTextBinding = new Binding("ProgressRendering");
			progressTextBinding.Source = ViewManager.LocalizationManager;
			instance.SetBinding(Progress.TextProperty, progressTextBinding);

			// Centring example: a layer 800 wide and an indicator 200 wide give a left offset of
			// 300.
			instance.SetValue(Canvas.LeftProperty, (View.ContentLayer.ActualWidth - instance.Width) / 2);
			instance.SetValue(Canvas.TopProperty, (View.ContentLayer.ActualHeight - instance.Height) / 2);	
		}
	}
}
