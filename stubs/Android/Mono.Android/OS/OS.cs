// Stand-in for Mono.Android's Android.OS: Bundle, Build.VERSION (the stand-in device's version), IBinder,
// IParcelable, BatteryManager (keeps the battery state the host sets; the ACTION_BATTERY_CHANGED sticky intent is
// made from it), PowerManager (wake locks record Acquire/Release), Environment and the battery enums.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.StandIn;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public void PutString(string key, string value)
        {
            m_values[key] = value;
        }

        public string GetString(string key)
        {
            return m_values.TryGetValue(key, out var value) ? value as string : null;
        }

        public void PutBoolean(string key, bool value)
        {
            m_values[key] = value;
        }

        public bool GetBoolean(string key)
        {
            return m_values.TryGetValue(key, out var value) && value is bool b && b;
        }
    }

    public static class Build
    {
        public static string Manufacturer { get; set; } = "StandIn";

        public static string Model { get; set; } = "Device";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => AndroidDevice.SdkInt;

            public static string Release => AndroidDevice.Release;
        }
    }

    public enum BuildVersionCodes
    {
        O = 26,
        Q = 29,
        Tiramisu = 33,
        UpsideDownCake = 34,
    }

    public interface IBinder : IJavaObject
    {
    }

    public interface IParcelable : IJavaObject
    {
    }

    public class BatteryManager : Java.Lang.Object
    {
        public const string ExtraLevel = "level";
        public const string ExtraPlugged = "plugged";
        public const string ExtraScale = "scale";
        public const string ExtraStatus = "status";

        internal BatteryManager()
        {
        }

        // Stand-in state of the battery (a full, unplugged battery until the host says otherwise).
        public int Level { get; set; } = 100;

        public int Scale { get; set; } = 100;

        public BatteryStatus Status { get; set; } = BatteryStatus.Discharging;

        public BatteryPlugged Plugged { get; set; } = BatteryPlugged.None;

        internal Intent CreateBatteryChangedIntent()
        {
            // Only level, scale, status and plugged are put in; Android's battery intent also
            // carries extras such as present, health, voltage, temperature and technology.
            var intent = new Intent(Intent.ActionBatteryChanged);
            intent.PutExtra(ExtraLevel, Level);
            intent.PutExtra(ExtraScale, Scale);
            intent.PutExtra(ExtraStatus, (int)Status);
            intent.PutExtra(ExtraPlugged, (int)Plugged);
            return intent;
        }
    }

    public enum BatteryStatus
    {
        Unknown = 1,
        Charging = 2,
        Discharging = 3,
        NotCharging = 4,
        Full = 5,
    }

    [Flags]
    public enum BatteryPlugged
    {
        None = 0,
        Ac = 1,
        Usb = 2,
        Wireless = 4,
    }

    public class PowerManager : Java.Lang.Object
    {
        internal PowerManager()
        {
        }

        // Stand-in record: every wake lock made.
        public List<WakeLock> WakeLocks { get; } = new List<WakeLock>();

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag)
        {
            var wakeLock = new WakeLock(levelAndFlags, tag);
            lock (WakeLocks)
            {
                WakeLocks.Add(wakeLock);
            }
            return wakeLock;
        }

        public sealed class WakeLock : Java.Lang.Object
        {
            private DateTime? m_heldUntil;
            private bool m_held;

            internal WakeLock(WakeLockFlags flags, string tag)
            {
                Flags = flags;
                Tag = tag;
            }

            // Stand-in records.
            public WakeLockFlags Flags { get; }

            public string Tag { get; }

            public int AcquireCount { get; private set; }

            public int ReleaseCount { get; private set; }

            public bool IsHeld => m_held && (m_heldUntil == null || DateTime.UtcNow < m_heldUntil.Value);

            public void Acquire()
            {
                AcquireCount++;
                m_held = true;
                m_heldUntil = null;
            }

            public void Acquire(long timeout)
            {
                AcquireCount++;
                m_held = true;
                m_heldUntil = DateTime.UtcNow.AddMilliseconds(timeout);
            }

            public void Release()
            {
                ReleaseCount++;
                // One Release ends the hold however many Acquire calls came before, and an extra
                // Release is not an error; Android wake locks are reference counted by default, so
                // each Acquire needs its own Release, and an unmatched Release throws.
                m_held = false;
            }
        }
    }

    [Flags]
    public enum WakeLockFlags
    {
        Partial = 1,
        ScreenDim = 6,
        ScreenBright = 10,
        Full = 26,
        AcquireCausesWakeup = 268435456,
        OnAfterRelease = 536870912,
    }

    public static class Environment
    {
        // A path under the stand-in device's external storage; the external root is created, the path is not.
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(System.IO.Path.Combine(AndroidDevice.Folder("external"), type));
        }
    }
}
