/*
 * Android side of passenger contact. It joins a URI scheme prefix with a phone number, launches
 * the result, and checks whether any installed activity can handle dialing or messaging.
 */
using System;
using Android.App;
using Application = Android.App.Application;
using Android.Content;
using Android.Net;
using Zalretor.Chauffeur.Services;

namespace Zalretor.Chauffeur.Platform
{
    public class AndroidPassengerCommunicationService : PassengerCommunicationService
    {
        protected override void OpenUrl(string urlPrefix, string phoneNumber)
        {
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(urlPrefix + phoneNumber));
            // This flag is required because the activity is started from the application context
            // rather than from an Activity.
            intent.SetFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }

        public override bool CanMakePhoneCall
        {
            get
            {
                // Resolves a dial intent built from the prefix alone; true when at least one
                // installed app can handle it.
                return new Intent(Intent.ActionDial, Android.Net.Uri.Parse(Telphone_UrlPrefix)).ResolveActivity(Application.Context.PackageManager) != null;
            }
        }

        public override bool CanSendSMS
        {
            get
            {
                return new Intent(Intent.ActionView, Android.Net.Uri.Parse(SMS_UrlPrefix)).ResolveActivity(Application.Context.PackageManager) != null;
            }
        }
    }
}
