using System;
using System.Windows.Forms;

namespace NetSpot.Discover
{
    /// <summary>
    /// The Discover mode's time base. Times are TimeSpans of UTC ticks since 0001-01-01, so
    /// TimeSpan.Zero means "never". Tick is raised once per second on the thread that first used
    /// the clock (the UI thread), through a WinForms timer.
    /// </summary>
    public static class Clock
    {
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(1);
        private static readonly Timer Timer = StartTimer();

        public static event EventHandler<ClockEventArgs> Tick;

        public static TimeSpan Now
        {
            get { return FromUtcDateTime(DateTime.UtcNow); }
        }

        private static Timer StartTimer()
        {
            var timer = new Timer { Interval = (int)Interval.TotalMilliseconds };
            timer.Tick += (sender, e) => Tick?.Invoke(null, new ClockEventArgs(Interval));
            timer.Start();
            return timer;
        }

        public static DateTime ToUtcDateTime(TimeSpan time)
        {
            return new DateTime(time.Ticks, DateTimeKind.Utc);
        }

        /// <summary>A Local time is converted first; other kinds are taken as UTC.</summary>
        public static TimeSpan FromUtcDateTime(DateTime time)
        {
            return TimeSpan.FromTicks((time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : time).Ticks);
        }

        public static DateTime ToLocalDateTime(TimeSpan time)
        {
            return ToUtcDateTime(time).ToLocalTime();
        }

        /// <summary>A Utc time is taken as it is; other kinds are taken as local.</summary>
        public static TimeSpan FromLocalDateTime(DateTime time)
        {
            return TimeSpan.FromTicks(time.ToUniversalTime().Ticks);
        }
    }
}
