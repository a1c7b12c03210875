/*
 * A view model whose content is a single new control of type T. The subclass supplies its style,
 * the control is added to the content layer on Attach, and the base Detach clears that layer
 * again.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// Shows one control of type T in the middle of the view.
    /// </summary>
    internal abstract class StaticViewModel<T> : ViewModel where T : Control, new()
    {
        protected StaticViewModel(ViewManager viewManager)
            : base(viewManager)
        {
        }

        protected abstract Style GetStyle();

        protected virtual void UpdateInstance(T instance)
        {
            Style style = GetStyle();
            // A null style leaves the control's default look.
            if (style != null)
                instance.Style = style;
        }

        protected internal override void Attach()
        {
            // A fresh instance is made on each Attach, because Detach cleared the earlier one from
            // the layer.
            T instance = new T();
            UpdateInstance(instance);
            View.ContentLayer.Children.Add(instance);
        }
    }
}
