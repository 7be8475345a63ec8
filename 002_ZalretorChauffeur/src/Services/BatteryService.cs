/*
 * Exposes the platform provider's power metrics. Each read asks the provider afresh and caches
 * nothing.
 */
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Services
{
    // The app's battery service over the platform's power provider
    public class BatteryService : IBatteryService
    {
        private readonly IBatteryProvider m_provider;

        /// <summary>
        /// The provider must be non-null, or each read of CurrentPowerMetrics throws.
        /// </summary>
        public BatteryService(IBatteryProvider provider)
        {
            m_provider = provider;
        }

        public PowerMetrics CurrentPowerMetrics
        {
            get { return m_provider.GetPowerMetrics(); }
        }
    }
}
