using System.Windows.Input;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// A click zooms in or out by a factor around the point clicked.
    /// </summary>
    public class ZoomStepTool : StandardTool
    {
        private readonly double factor;

        public ZoomStepTool(ViewManager viewManager, double factor)
            : base(viewManager)
        {
            this.factor = factor;
        }

        public override void MouseUp(MouseEventArgs args)
        {
            ViewModel model = ViewManager.ViewModel;
            model.ChangeZoom(args.GetPosition(ViewManager.View.ContentLayer), model.Zoom.Scale * factor, true);
        }
    }
}
