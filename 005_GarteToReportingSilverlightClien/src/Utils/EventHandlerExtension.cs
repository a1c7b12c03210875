/*
 * Invokes a generic event handler only when it has subscribers, so callers need no null check of
 * their own.
 */
using System;

namespace GarteTo.Reporting.Silverlight.Client.Utils
{
    internal static class EventHandlerExtension
    {
        internal static void Raise<TEventArgs>(this EventHandler<TEventArgs> eventHandler, object sender, TEventArgs e) where TEventArgs : EventArgs
        {
            if (eventHandler != null)
                eventHandler(sender, e);
        }
    }
}
