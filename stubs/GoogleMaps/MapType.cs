// Stand-in for Maui.GoogleMaps' MapType (Maui.GoogleMaps package): only the value the app's XAML names (MapType="Street").

namespace Maui.GoogleMaps
{
    public enum MapType
    {
        Street
    }
}
