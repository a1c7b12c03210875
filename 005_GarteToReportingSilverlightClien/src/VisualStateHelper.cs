using System.Windows;
using System.Windows.Controls;

namespace GarteTo.Reporting.Silverlight.Client
{
    internal static class VisualStateHelper
    {
        /// <summary>
        /// Goes to the first of the states that the control's template has.
        /// </summary>
        public static void GoToState(Control control, bool useTransitions, params string[] stateNames)
        {
            foreach (string stateName in stateNames)
                if (VisualStateManager.GoToState(control, stateName, useTransitions))
                    return;
        }
    }
}
