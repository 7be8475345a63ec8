// Stand-in for the Android device itself (no Android type): the state that Mono.Android's stand-ins share, and the
// records the host can read (what was started, registered, requested). Not part of any real library.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.OS;

namespace Android.StandIn
{
    public static class AndroidDevice
    {
        private static readonly object m_lock = new object();
        private static readonly Dictionary<string, Java.Lang.Object> m_services = new Dictionary<string, Java.Lang.Object>();

        // The one folder the device's storage lies under.
        public static string RootDirectory { get; } = Path.Combine(Path.GetTempPath(), "zalretor-android");

        // The app's package (the manifest's package and versionName); the host may set them.
        public static string PackageName { get; set; }
        public static string VersionName { get; set; }

        // Build.VERSION of the device.
        public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.UpsideDownCake;
        public static string Release { get; set; } = "14";

        public static int GooglePlayServicesStatus { get; set; } = ConnectionResult.Success;

        // Records.
        public static List<Intent> StartedActivities { get; } = new List<Intent>();
        public static List<Intent> StartedServices { get; } = new List<Intent>();
        public static List<Intent> StartedForegroundServices { get; } = new List<Intent>();
        public static List<Service> StoppedServices { get; } = new List<Service>();
        public static List<KeyValuePair<BroadcastReceiver, IntentFilter>> RegisteredReceivers { get; } = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>();
        public static List<string[]> PermissionRequests { get; } = new List<string[]>();
        public static List<Activity> Activities { get; } = new List<Activity>();
        public static int? ExitCode { get; set; }

        // Permissions the user has granted; ActivityCompat.RequestPermissions grants what it asks (the user accepts).
        public static HashSet<string> GrantedPermissions { get; } = new HashSet<string>();

        // Activities of other installed apps, by the intent action they handle (Intent.ResolveActivity looks here).
        public static Dictionary<string, ComponentName> InstalledActivities { get; } = new Dictionary<string, ComponentName>();

        // Delivers a broadcast to the receivers registered for its action.
        public static void SendBroadcast(Intent intent)
        {
            List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers;
            lock (m_lock)
            {
                receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>>(RegisteredReceivers);
            }
            foreach (var pair in receivers)
            {
                if (pair.Value.HasAction(intent.Action))
                {
                    pair.Key.OnReceive(Application.Context, intent);
                }
            }
        }

        internal static string Folder(params string[] parts)
        {
            var path = RootDirectory;
            foreach (var part in parts)
            {
                if (!string.IsNullOrEmpty(part))
                {
                    path = Path.Combine(path, part);
                }
            }
            Directory.CreateDirectory(path);
            return path;
        }

        internal static Java.Lang.Object GetService(string name, Func<Java.Lang.Object> create)
        {
            lock (m_lock)
            {
                if (!m_services.TryGetValue(name, out var service))
                {
                    service = create();
                    if (service != null)
                    {
                        m_services[name] = service;
                    }
                }
                return service;
            }
        }

        internal static void Record<T>(List<T> list, T item)
        {
            lock (m_lock)
            {
                list.Add(item);
            }
        }

        internal static void Remove<T>(List<T> list, T item)
        {
            lock (m_lock)
            {
                list.Remove(item);
            }
        }
    }
}
