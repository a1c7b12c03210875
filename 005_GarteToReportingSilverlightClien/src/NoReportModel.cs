/*
 * A view model for the presenter shown when there is no report: it takes the presenter's style
 * from the report viewer service and, on each update, sets the presenter's text from the
 * localization manager.
 */
using System.Windows;

namespace GarteTo.Reporting.Silverlight.Client
{
    internal class NoReportModel : StaticViewModel<NoReportPresenter>
    {
        public NoReportModel(ViewManager viewManager)
            : base(viewManager)
        {
        }

        protected override Style GetStyle()
        {
            return ViewManager.GetService<IReportViewer>().NoReportStyle;
        }

        protected override void UpdateInstance(NoReportPresenter instance)
        {
            base.UpdateInstance(instance);
            instance.Text = ViewManager.LocalizationManager.NoReport;
        }
    }
}
