/*
 * Two button types, a plain one and a toggle, that each add the same two dependency properties:
 * DisabledContent and TooltipText. Neither class reads these values in its own code; they only
 * store them for styles or bindings that use them.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GarteTo.Reporting.Silverlight.Client.Utils;

namespace GarteTo.Reporting.Silverlight.Client
{
	public class ToolButton : Button
	{
		public static readonly DependencyProperty DisabledContentProperty =
			DependencyProperty.Register("DisabledContent", typeof(object), typeof(ToolButton), null);
		public object DisabledContent
		{
			get { return GetValue(DisabledContentProperty); }
			set { SetValue(DisabledContentProperty, value); }
		}

		/// <summary>
		/// TooltipText defaults to an empty string, while DisabledContent has no metadata and so
		/// defaults to null.
		/// </summary>
		public static readonly DependencyProperty TooltipTextProperty =
			DependencyProperty.Register("TooltipText", typeof(string), typeof(ToolButton), new PropertyMetadata(""));
		public string TooltipText
		{
			get { return (string)GetValue(TooltipTextProperty); }
			set { SetValue(TooltipTextProperty, value); }
		}
	}


	/// <summary>
	/// This is the toggle counterpart of ToolButton, and its properties are registered separately
	/// against this type.
	/// </summary>
	public class ToggleToolButton : ToggleButton
	{
		public static readonly DependencyProperty DisabledContentProperty =
		DependencyProperty.Register("DisabledContent", typeof(object), typeof(ToggleToolButton), null);
		public object DisabledContent
		{
			get { return GetValue(DisabledContentProperty); }
			set { SetValue(DisabledContentProperty, value); }
		}

		public static readonly DependencyProperty TooltipTextProperty =
			DependencyProperty.Register("TooltipText", typeof(string), typeof(ToggleToolButton), new PropertyMetadata(""));
		public string TooltipText
		{
			get { return (string)GetValue(TooltipTextProperty); }
			set { SetValue(TooltipTextProperty, value); }
		}

		
	}
}
