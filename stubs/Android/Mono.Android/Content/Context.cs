// Stand-in for Mono.Android's Android.Content.Context: every Context shares the one stand-in device
// (Android.StandIn.AndroidDevice): its system services, its folders under one temp folder, and the records of
// what was started and registered.
using System;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.StandIn;
using Android.Telephony;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string BatteryService = "batterymanager";
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string TelephonyService = "phone";

        private static readonly PackageManager s_packageManager = new PackageManager();

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Context ApplicationContext => Application.Context;

        public virtual PackageManager PackageManager => s_packageManager;

        public virtual string PackageName => AndroidDevice.PackageName;

        public virtual Java.IO.File FilesDir => new Java.IO.File(AndroidDevice.Folder("data", "files"));

        public virtual Java.IO.File CacheDir => new Java.IO.File(AndroidDevice.Folder("data", "cache"));

        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            return new Java.IO.File(AndroidDevice.Folder("external", "Android", "data", PackageName, "files", type));
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return AndroidDevice.GetService(name, () => CreateService(name));
        }

        public virtual void StartActivity(Intent intent)
        {
            // Only records the intent; no activity is resolved or launched.
            AndroidDevice.Record(AndroidDevice.StartedActivities, intent);
        }

        public virtual ComponentName StartService(Intent service)
        {
            AndroidDevice.Record(AndroidDevice.StartedServices, service);
            return service.Component;
        }

        public virtual ComponentName StartForegroundService(Intent service)
        {
            AndroidDevice.Record(AndroidDevice.StartedForegroundServices, service);
            return service.Component;
        }

        // Registers the receiver (when given) and answers the sticky broadcast matching the filter, if any
        // (ACTION_BATTERY_CHANGED, made from the BatteryManager's state).
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            if (receiver != null)
            {
                AndroidDevice.Record(AndroidDevice.RegisteredReceivers,
                    new System.Collections.Generic.KeyValuePair<BroadcastReceiver, IntentFilter>(receiver, filter));
            }
            if (filter != null && filter.HasAction(Intent.ActionBatteryChanged))
            {
                // The sticky intent is only returned here; Android also delivers it at once to the
                // newly registered receiver's OnReceive.
                return ((BatteryManager)GetSystemService(BatteryService)).CreateBatteryChangedIntent();
            }
            return null;
        }

        private static Java.Lang.Object CreateService(string name)
        {
            switch (name)
            {
                case ActivityService:
                    return new ActivityManager();
                case BatteryService:
                    return new BatteryManager();
                case ConnectivityService:
                    return new ConnectivityManager();
                case LocationService:
                    return new LocationManager();
                case NotificationService:
                    return new NotificationManager();
                case PowerService:
                    return new PowerManager();
                case TelephonyService:
                    return new TelephonyManager();
                default:
                    // Names other than the seven above give null here, while Android also returns
                    // managers for its other system services.
                    return null;
            }
        }
    }
}
