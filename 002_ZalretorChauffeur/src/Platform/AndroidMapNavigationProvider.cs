/*
 * Starts turn-by-turn navigation to a coordinate through a google.navigation view intent;
 * Available resolves the same intent with coordinates 0,0 to check that an installed app can
 * handle it.
 */
using Android.Content;
using System;
using Android.Net;

namespace Zalretor.Chauffeur.Platform
{
    public class AndroidMapNavigationProvider : Interfaces.IMapNavigationProvider
    {
        public const string intentFormat = "google.navigation:q={0},{1}";

        public bool Available
        {
            get { return GetIntent(0, 0).ResolveActivity(Android.App.Application.Context.PackageManager) != null; }
        }

        public void StartNavigatingTo(double latitude, double longitude)
        {
            Android.App.Application.Context.StartActivity(GetIntent(latitude, longitude));
        }

        private Android.Content.Intent GetIntent(double latitude, double longitude)
        {
            // InvariantCulture keeps a decimal point, giving 48.5 rather than 48,5, which would
            // break the comma-separated query; NewTask is needed to start from the application
            // context.
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(string.Format(System.Globalization.CultureInfo.InvariantCulture, intentFormat, latitude, longitude)));
            intent.SetFlags(ActivityFlags.NewTask);
            return intent;
        }
    }
}
