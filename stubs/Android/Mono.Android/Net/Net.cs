// Stand-in for Mono.Android's Android.Net: Uri (parsed from a string, a parcelable), ConnectivityManager (keeps the
// active network and background-data status set on it; Wi-Fi and unrestricted until the host says otherwise),
// NetworkInfo and the enums.
using Android.OS;

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object, IParcelable
    {
        private readonly string m_uriString;

        private Uri(string uriString)
        {
            m_uriString = uriString;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return m_uriString;
        }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager()
        {
        }

        public NetworkInfo ActiveNetworkInfo { get; set; } = new NetworkInfo(ConnectivityType.Wifi, "WIFI");

        public RestrictBackgroundStatus RestrictBackgroundStatus { get; set; } = RestrictBackgroundStatus.Disabled;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public NetworkInfo(ConnectivityType type, string typeName)
        {
            Type = type;
            TypeName = typeName;
        }

        public ConnectivityType Type { get; }

        public string TypeName { get; }

        /// <summary>
        /// Only the type name here; Android's ToString also lists state and details.
        /// </summary>
        public override string ToString()
        {
            return TypeName;
        }
    }

    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
    }

    public enum RestrictBackgroundStatus
    {
        Disabled = 1,
        Enabled = 3,
    }
}
