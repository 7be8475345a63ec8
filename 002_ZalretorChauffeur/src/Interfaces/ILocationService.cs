using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.Interfaces
{
    // The device location as the app sees it (LocationService over an ILocationProvider)
    public interface ILocationService
    {
        // whether the user lets the app track the location
        bool Enabled { get; set; }

        // whether the device's location service is on; setting it opens the device's location settings
        bool DeviceLocationServiceEnabled { get; set; }

        LocationMetrics CurrentLocationMetrics { get; }
    }
}
