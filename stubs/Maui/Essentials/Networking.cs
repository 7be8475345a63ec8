// Stand-in for Essentials' Microsoft.Maui.Networking Connectivity: the stand-in device is on the internet through
// WiFi, and its connectivity never changes.
using System;
using System.Collections.Generic;

namespace Microsoft.Maui.Networking
{
    public interface IConnectivity
    {
        IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }

    public static class Connectivity
    {
        private static readonly ConnectivityImplementation s_current = new ConnectivityImplementation();

        /// <summary>
        /// This stub never raises the event, unlike Essentials, which raises it when the device's
        /// network access or profiles change.
        /// </summary>
        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        public static IConnectivity Current => s_current;

        /// <summary>
        /// This stub always gives Internet, where Essentials reports the device's current access.
        /// </summary>
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles => Current.ConnectionProfiles;

        private sealed class ConnectivityImplementation : IConnectivity
        {
            public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
        }
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access, IEnumerable<ConnectionProfile> connectionProfiles)
        {
            NetworkAccess = access;
            ConnectionProfiles = connectionProfiles;
        }

        public NetworkAccess NetworkAccess { get; }

        public IEnumerable<ConnectionProfile> ConnectionProfiles { get; }
    }

    public enum NetworkAccess
    {
        Unknown = 0,
        Internet = 4,
    }

    public enum ConnectionProfile
    {
        WiFi = 4,
    }
}
