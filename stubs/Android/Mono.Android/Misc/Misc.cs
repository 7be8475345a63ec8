// Stand-in for small parts of Mono.Android: Android.Telephony.TelephonyManager (keeps the operator name set on it),
// Android.Util.Log (writes to the console), Android.Provider.Settings and Android.Manifest.Permission (string
// constants), Android.Graphics.Color (an ARGB int) and Android.Views (View, ViewStates).
using System;
using Android.Content;

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        internal TelephonyManager()
        {
        }

        public string NetworkOperatorName { get; set; } = "";
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Info(string tag, string msg) => Write("I", tag, msg);

        public static int Warn(string tag, string msg) => Write("W", tag, msg);

        public static int Error(string tag, string msg) => Write("E", tag, msg);

        private static int Write(string level, string tag, string msg)
        {
            var line = $"{level}/{tag}: {msg}";
            // Writes to the console, where Android writes to logcat.
            Console.WriteLine(line);
            return line.Length;
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}

namespace Android
{
    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int m_argb;

        public Color(int argb)
        {
            m_argb = argb;
        }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static implicit operator int(Color color)
        {
            return color.m_argb;
        }
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
    }

    public enum ViewStates
    {
        Visible = 0,
    }
}
