/*
 * Carries a mouse wheel delta and a pointer location to event handlers, with a Handled flag that
 * handlers can set.
 */
using System;
using System.Windows;

namespace GarteTo.Reporting.Silverlight.Client
{
    public class MouseWheelEventArgs : EventArgs
    {
        /// <summary>
        /// Without a location, the point defaults to (0,0).
        /// </summary>
        public MouseWheelEventArgs(double delta) : this(delta, new Point())
        {
        }

        public MouseWheelEventArgs(double delta, Point location)
        {
            Delta = delta;
            Location = location;
        }

        public Point Location { get; private set; }

        public double Delta { get; private set; }

        public bool Handled { get; set; }
    }
}
