// Stand-in for Mono.Android's Android.Content.PM: PackageManager (the app's own package only), PackageInfo and the
// enums the app uses (Permission, ConfigChanges, ScreenOrientation, ForegroundService, PackageInfoFlags).
using System;
using Android.StandIn;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        private const string ActionMain = "android.intent.action.MAIN";

        internal PackageManager()
        {
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Only the app's own package is known here, so any other name throws; on Android every
            // installed package is found.
            if (packageName == null || packageName != AndroidDevice.PackageName)
            {
                throw new NameNotFoundException(packageName);
            }
            return new PackageInfo(packageName, AndroidDevice.VersionName);
        }

        public Intent GetLaunchIntentForPackage(string packageName)
        {
            if (packageName == null || packageName != AndroidDevice.PackageName)
            {
                return null;
            }
            // Unlike Android, the intent gets no launcher category and no component, only the MAIN
            // action and the package.
            var intent = new Intent(ActionMain);
            intent.Package = packageName;
            return intent;
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        internal PackageInfo(string packageName, string versionName)
        {
            PackageName = packageName;
            VersionName = versionName;
        }

        public string PackageName { get; }

        public string VersionName { get; }
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
        Density = 4096,
    }

    public enum ScreenOrientation
    {
        Landscape = 0,
        Portrait = 1,
    }

    [Flags]
    public enum ForegroundService
    {
        Location = 8,
    }
}
