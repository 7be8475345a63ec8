// Stand-in for Mono.Android's Android.App.Activity and Instrumentation (which the host uses, as Android's test
// runner does, to call an activity's protected lifecycle methods). A created activity is in
// Android.StandIn.AndroidDevice.Activities until it is destroyed.
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.StandIn;

namespace Android.App
{
    public class Activity : Context
    {
        public Activity()
        {
        }

        public virtual Intent Intent { get; set; }

        public virtual ScreenOrientation RequestedOrientation { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            AndroidDevice.Record(AndroidDevice.Activities, this);
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnDestroy()
        {
            AndroidDevice.Remove(AndroidDevice.Activities, this);
        }

        internal void CallOnCreate(Bundle bundle) => OnCreate(bundle);

        internal void CallOnNewIntent(Intent intent) => OnNewIntent(intent);

        internal void CallOnDestroy() => OnDestroy();
    }

    public class Instrumentation : Java.Lang.Object
    {
        public virtual void CallActivityOnCreate(Activity activity, Bundle icicle)
        {
            activity.CallOnCreate(icicle);
        }

        public virtual void CallActivityOnNewIntent(Activity activity, Intent intent)
        {
            activity.CallOnNewIntent(intent);
        }

        public virtual void CallActivityOnDestroy(Activity activity)
        {
            activity.CallOnDestroy();
        }
    }

    public enum Result
    {
        Ok = -1,
        Canceled = 0,
        FirstUser = 1,
    }
}
