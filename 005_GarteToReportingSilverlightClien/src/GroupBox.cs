/*
 * A templated content control that adds a header, of any type, as a dependency property for its
 * template to bind to.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarteTo.Reporting.Silverlight.Client
{
    /// <summary>
    /// A frame with a header around its content.
    /// </summary>
    public class GroupBox : ContentControl
    {
        /// <summary>
        /// Registered with null metadata, so the header starts as null.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(GroupBox), null);

        public GroupBox()
        {
            DefaultStyleKey = typeof(GroupBox);
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }
}
