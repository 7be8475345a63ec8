// Stand-in for Maui.GoogleMaps' Map (Maui.GoogleMaps package): a plain view that keeps the values set on it, no map is drawn.

using Microsoft.Maui.Controls;

namespace Maui.GoogleMaps
{
    public class Map : View
    {
        private readonly UiSettings m_uiSettings = new UiSettings();

        public bool MyLocationEnabled { get; set; }

        public MapType MapType { get; set; }

        public UiSettings UiSettings
        {
            get { return m_uiSettings; }
        }
    }
}
