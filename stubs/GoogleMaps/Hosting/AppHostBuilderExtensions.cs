// Stand-in for Maui.GoogleMaps.Hosting's builder extension (Maui.GoogleMaps package): UseGoogleMaps() has nothing to set up
// here (no map renderer) and returns the builder.

using Microsoft.Maui.Hosting;

namespace Maui.GoogleMaps.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseGoogleMaps(this MauiAppBuilder builder)
        {
            return builder;
        }
    }
}
