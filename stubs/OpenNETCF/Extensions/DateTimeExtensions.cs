// Stand-in for OpenNETCF.Extensions' DateTimeExtensions (not served here), in namespace System as the app calls it.
// MinutesSinceMidnight answers the whole minutes of the time of day: the caller (AndroidLocationProvider) adds the seconds itself.

namespace System
{
    public static class DateTimeExtensions
    {
        public static double MinutesSinceMidnight(DateTime time)
        {
            return time.Hour * 60 + time.Minute;
        }
    }
}
