// Stand-in for Maui.GoogleMaps' UiSettings (Maui.GoogleMaps package): the map's control switches, kept as set.

namespace Maui.GoogleMaps
{
    public sealed class UiSettings
    {
        public bool MyLocationButtonEnabled { get; set; }

        public bool CompassEnabled { get; set; }
    }
}
