/*
 * Forwards both on/off switches straight to the injected ILocationProvider and asks it for fresh
 * metrics on each read.
 */
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Services
{
    // The app's location service over the platform's location provider
    public class LocationService : ILocationService
    {
        private readonly ILocationProvider m_provider;

        public LocationService(ILocationProvider provider)
        {
            m_provider = provider;
        }

        public bool Enabled
        {
            get { return m_provider.Enabled; }
            set { m_provider.Enabled = value; }
        }

        public bool DeviceLocationServiceEnabled
        {
            get { return m_provider.DeviceLocationServiceEnabled; }
            set { m_provider.DeviceLocationServiceEnabled = value; }
        }

        /// <summary>
        /// The metrics are not cached: every read calls GetLocationMetrics again, so read them once
        /// into a local when several values must come from the same reading.
        /// </summary>
        public LocationMetrics CurrentLocationMetrics
        {
            get { return m_provider.GetLocationMetrics(); }
        }
    }
}
