// Stand-in for Xamarin.GooglePlayServices.Base's Android.Gms.Common: GoogleApiAvailability answers the stand-in
// device's Google Play services status (Android.StandIn.AndroidDevice.GooglePlayServicesStatus); ConnectionResult.
using Android.Content;

namespace Android.Gms.Common
{
    public class GoogleApiAvailability : Java.Lang.Object
    {
        private static readonly GoogleApiAvailability s_instance = new GoogleApiAvailability();

        private GoogleApiAvailability()
        {
        }

        public static GoogleApiAvailability Instance => s_instance;

        public virtual int IsGooglePlayServicesAvailable(Context context)
        {
            return Android.StandIn.AndroidDevice.GooglePlayServicesStatus;
        }
    }

    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }
}
