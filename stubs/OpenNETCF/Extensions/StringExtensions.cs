// Stand-in for OpenNETCF.Extensions' string helpers (not served here), reached through namespace System as the app calls them:
// value.IsNullOrEmpty() and value.IsNullOrWhiteSpace(), safe on a null string.

namespace System
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
