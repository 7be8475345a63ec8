// Stand-in for Microsoft.Maui.Controls' (obsolete) Device and NamedSize: StartTimer calls back on a
// System.Threading.Timer until the callback returns false; GetNamedSize answers Android's font size.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Maui.Controls
{
    public static class Device
    {
        // Running timers, kept here so that they are not collected.
        private static readonly HashSet<Timer> s_timers = new HashSet<Timer>();

        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    lock (s_timers)
                    {
                        s_timers.Remove(timer);
                    }
                    timer.Dispose();
                }
            });
            lock (s_timers)
            {
                s_timers.Add(timer);
            }
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        // Android's size (in device-independent units) of the named text size.
        public static double GetNamedSize(NamedSize size, Type targetElementType)
        {
            switch (size)
            {
                case NamedSize.Medium:
                    return 17;
                default:
                    throw new ArgumentOutOfRangeException(nameof(size));
            }
        }
    }

    public enum NamedSize
    {
        Medium = 3,
    }
}
