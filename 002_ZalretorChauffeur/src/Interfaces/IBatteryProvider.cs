using System;
using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.Interfaces
{
    // The platform's battery source (AndroidPowerProvider)
    public interface IBatteryProvider
    {
        event EventHandler PowerChanged;

        // called when the platform reports a power change
        void OnPowerChanged();

        PowerMetrics GetPowerMetrics();
    }
}
