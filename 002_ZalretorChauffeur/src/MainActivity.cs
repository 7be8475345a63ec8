/*
 * Android launcher activity that hosts the MAUI app. The launch intent and every new intent are
 * passed to Firebase Cloud Messaging. On creation it asks for notification permission if needed
 * and, on API 26 and later, creates a "General" channel whose id is handed to Firebase. A
 * UserChanged subscription starts DoorStopService once a user is set. On destroy it clears the
 * user, disposes the aggregator and status services, waits five seconds and exits the process.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Platforms.Android;
using Zalretor.Chauffeur.Services;
using OpenNETCF.IoC;
using Plugin.Firebase.CloudMessaging;
using System;
using System.Text;
using System.Threading.Tasks;
using UI = Android.Graphics.Color;
using Microsoft.Maui;

namespace Zalretor.Chauffeur
{
    /// <summary>
    /// Listing these ConfigChanges makes Android deliver those changes to the activity instead of
    /// recreating it.
    /// </summary>
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
    public class MainActivity : MauiAppCompatActivity
    {
        private ILogService m_logService;
        private bool initComplete = false;
        private static StringBuilder failSafeTrace = new StringBuilder();
        public static App AppInstance = null;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The launch intent goes through the same path as later ones, so it also reaches
            // Firebase.
            HandleIntent(Intent);
            // Channel creation below proceeds whether or not this permission request is granted.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.PostNotifications) != Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this, new[]
                {
                            Android.Manifest.Permission.PostNotifications
                        }, 0);
            }

            CreateNotificationChannelIfNeeded();
            Entities.ApplicationContext.UserChanged += UserChanged;
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            HandleIntent(intent);
        }

        private static void HandleIntent(Intent intent)
        {
            FirebaseCloudMessagingImplementation.OnNewIntent(intent);
        }

        public static void FailSafeLog(string message)
        {
        }

        private void CreateNotificationChannelIfNeeded()
        {
            // NotificationChannel exists only from API 26; on older versions no channel is
            // created.
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 26)
            {
                CreateNotificationChannel();
            }
        }

        private void UserChanged(object sender, EventArgs e)
        {
            // The IsRunning check keeps repeated user changes from starting the service again
            // while it runs; a null user never starts it.
            if (Entities.ApplicationContext.ActiveUser != null && !DoorStopService.IsRunning)
            {
                StartService(new Android.Content.Intent(Android.App.Application.Context, typeof(DoorStopService)));
            }
        }

        private void CreateNotificationChannel()
        {
            // The id is the package name plus ".general"; Android accepts re-creating a channel
            // with an existing id on later launches.
            var channelId = $"{PackageName}.general";
            var notificationManager = (NotificationManager)GetSystemService(NotificationService);
            var channel = new NotificationChannel(channelId, "General", NotificationImportance.Default);
            notificationManager.CreateNotificationChannel(channel);
            // Firebase gets the same id so its notifications post into this channel.
            FirebaseCloudMessagingImplementation.ChannelId = channelId;
        }

        protected override async void OnDestroy()
        {
            try
            {
                // Clearing the user first may raise UserChanged while still subscribed, which does
                // nothing for a null user; any exception here is ignored so teardown continues.
                Entities.ApplicationContext.ActiveUser = null;
                Entities.ApplicationContext.UserChanged -= UserChanged;
            }
            catch (Exception)
            {
                ;
            }

            base.OnDestroy();

            // Null-conditional calls skip services that are not registered.
            RootWorkItem.Services.Get<DataAggregatorService>()?.Dispose();
            (RootWorkItem.Services.Get<IStatusHandlerService>() as StatusHandlerService)?.Dispose();

            // After the five-second delay the whole process exits with status 0.
            await Task.Delay(5000);
            Java.Lang.JavaSystem.Exit(0);
        }
    }

    public class Resource: _Microsoft.Android.Resource.Designer.ResourceConstant
    {}
}
