// Stand-in for Mono.Android's Android.Locations: LocationManager (keeps its enabled providers and the listeners
// that requested updates; the host drives it with the real test-provider calls SetTestProviderEnabled and
// SetTestProviderLocation), Location, Criteria, ILocationListener and the enums.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
    public interface ILocationListener : IJavaObject
    {
        void OnLocationChanged(Location location);

        void OnProviderDisabled(string provider);

        void OnProviderEnabled(string provider);

        void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras);
    }

    public class Location : Java.Lang.Object
    {
        private float m_bearing;
        private float m_speed;
        private float m_accuracy;

        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public bool HasBearing { get; private set; }

        public float Bearing
        {
            get { return m_bearing; }
            set { m_bearing = value; HasBearing = true; }
        }

        public bool HasSpeed { get; private set; }

        public float Speed
        {
            get { return m_speed; }
            set { m_speed = value; HasSpeed = true; }
        }

        public bool HasAccuracy { get; private set; }

        public float Accuracy
        {
            get { return m_accuracy; }
            set { m_accuracy = value; HasAccuracy = true; }
        }
    }

    public class Criteria : Java.Lang.Object
    {
        public Criteria()
        {
        }

        public Accuracy Accuracy { get; set; }

        public Power PowerRequirement { get; set; }

        public Accuracy BearingAccuracy { get; set; }

        public Accuracy SpeedAccuracy { get; set; }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string PassiveProvider = "passive";

        private readonly object m_lock = new object();
        private readonly HashSet<string> m_enabled = new HashSet<string> { GpsProvider, NetworkProvider, PassiveProvider };
        private readonly List<Request> m_requests = new List<Request>();

        internal LocationManager()
        {
        }

        // Fine accuracy prefers GPS, anything else the network; the passive provider comes last.
        public string GetBestProvider(Criteria criteria, bool enabledOnly)
        {
            var order = criteria != null && criteria.Accuracy == Accuracy.Fine
                ? new[] { GpsProvider, NetworkProvider, PassiveProvider }
                : new[] { NetworkProvider, GpsProvider, PassiveProvider };
            foreach (var provider in order)
            {
                if (!enabledOnly || IsProviderEnabled(provider))
                {
                    return provider;
                }
            }
            return null;
        }

        public bool IsProviderEnabled(string provider)
        {
            lock (m_lock)
            {
                return m_enabled.Contains(provider);
            }
        }

        public void RequestLocationUpdates(string provider, long minTimeMs, float minDistanceM, ILocationListener listener)
        {
            lock (m_lock)
            {
                m_requests.RemoveAll(r => r.Listener == listener && r.Provider == provider);
                // No location permission is checked here; Android throws SecurityException when
                // the app holds neither fine nor coarse location permission.
                m_requests.Add(new Request(provider, minTimeMs, minDistanceM, listener));
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (m_lock)
            {
                m_requests.RemoveAll(r => r.Listener == listener);
            }
        }

        // Stand-in record: the update requests in force.
        public IReadOnlyList<Request> Requests
        {
            get
            {
                lock (m_lock)
                {
                    return m_requests.ToArray();
                }
            }
        }

        /// <summary>
        /// Works for any provider name with no test provider added first; Android throws when the
        /// named test provider has not been added.
        /// </summary>
        public void SetTestProviderEnabled(string provider, bool enabled)
        {
            lock (m_lock)
            {
                if (enabled)
                {
                    m_enabled.Add(provider);
                }
                else
                {
                    m_enabled.Remove(provider);
                }
            }
            foreach (var request in ListenersOf(provider))
            {
                if (enabled)
                {
                    request.Listener.OnProviderEnabled(provider);
                }
                else
                {
                    request.Listener.OnProviderDisabled(provider);
                }
            }
        }

        // Hands the location to the listeners of its provider (and of the passive provider).
        public void SetTestProviderLocation(string provider, Location location)
        {
            foreach (var request in ListenersOf(provider))
            {
                // Each location reaches each matching listener at once on the calling thread,
                // whatever its MinTimeMs and MinDistanceM; Android throttles updates by them and
                // calls the listener on its looper.
                request.Listener.OnLocationChanged(location);
            }
        }

        private List<Request> ListenersOf(string provider)
        {
            lock (m_lock)
            {
                return m_requests.FindAll(r => r.Provider == provider || r.Provider == PassiveProvider);
            }
        }

        public sealed class Request
        {
            internal Request(string provider, long minTimeMs, float minDistanceM, ILocationListener listener)
            {
                Provider = provider;
                MinTimeMs = minTimeMs;
                MinDistanceM = minDistanceM;
                Listener = listener;
            }

            public string Provider { get; }

            public long MinTimeMs { get; }

            public float MinDistanceM { get; }

            public ILocationListener Listener { get; }
        }
    }

    public enum Accuracy
    {
        Fine = 1,
        High = 3,
    }

    public enum Power
    {
        Medium = 2,
    }

    public enum Availability
    {
        TemporarilyUnavailable = 1,
        Available = 2,
    }
}
