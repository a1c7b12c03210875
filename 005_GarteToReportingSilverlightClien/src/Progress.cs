/*
 * A templated progress control that shows a Text value. It enters the "Normal" visual state after
 * it is loaded, and again after each new template is applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace GarteTo.Reporting.Silverlight.Client
{
    [TemplateVisualState(Name = "Normal", GroupName = "CommonStates")]
    public class Progress : Control
    {
        /// <summary>
        /// Text starts as the empty string.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(Progress), new PropertyMetadata(""));

        private bool isLoaded;

        public Progress()
        {
            // The default template comes from the theme style keyed by the Progress type.
            this.DefaultStyleKey = typeof(Progress);
            this.Loaded += (sender, e) =>
            {
                this.isLoaded = true;
                this.UpdateVisualState(false);
            };
        }

        private void UpdateVisualState(bool useTransitions)
        {
            // Before Loaded, state changes are skipped. The Loaded handler applies the state once
            // the control is in the tree.
            if (this.isLoaded)
            {
                VisualStateHelper.GoToState(this, useTransitions, new string[] { "Normal" });
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            UpdateVisualState(false);
        }

        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }
    }
}
