using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.Interfaces
{
    // The device battery as the app sees it (BatteryService over an IBatteryProvider)
    public interface IBatteryService
    {
        PowerMetrics CurrentPowerMetrics { get; }
    }
}
