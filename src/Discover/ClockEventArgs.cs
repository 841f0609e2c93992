/*
 * Event data holding one time interval, fixed at construction and read-only to handlers.
 */
using System;
using System.Windows.Forms;

namespace NetSpot.Discover
{
    public class ClockEventArgs : EventArgs
    {
        public TimeSpan Interval { get; private set; }

        public ClockEventArgs(TimeSpan interval)
        {
            Interval = interval;
        }
    }
}
