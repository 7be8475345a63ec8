namespace Zalretor.Chauffeur.Controls
{
    /// <summary>
    /// The app's Google map (DriverLocationView). Relayout() makes the map measure itself again, which it needs when its page
    /// comes back on screen: the size it asked for is changed and set back.
    /// </summary>
    public class LocationMap : global::Maui.GoogleMaps.Map
    {
        public void Relayout()
        {
            var height = HeightRequest;
            HeightRequest = height + 1d;
            HeightRequest = height;
        }
    }
}
