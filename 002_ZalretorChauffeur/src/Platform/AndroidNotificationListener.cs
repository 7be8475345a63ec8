/*
 * Receives Firebase Cloud Messaging pushes and turns them into app events. A message with a
 * notification payload is shown as a local notification that opens MainActivity, and then the
 * static NewMessage event is raised with no sender. A data-only message raises NewMessage with the
 * data dictionary as the sender, and a message with neither is ignored.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Zalretor.Chauffeur.Helpers;
using AndroidX.Core.App;
using Firebase.Messaging;
using Resource = Zalretor.Chauffeur.Resource;

namespace Zalretor.Chauffeur.Platform
{
    // Deal with Firebase Cloud Messaging interface on Android
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT"})]
    public class AndroidNotificationListener : FirebaseMessagingService
    {
        // Serves as both the channel id and its visible name; the builder below refers to the
        // channel by this id.
        String notificationChannelName = "Notification";

        NotificationManager notificationManager;
        NotificationChannel notificationChannel;

        // Event
        public static event EventHandler NewMessage;

        public override void OnMessageReceived(RemoteMessage message)
        {
            // Received Message has a notification...
            if (message.GetNotification() != null)
            {
                // Respond to push notification
                // Request originated in passenger app...
                SendLocalNotification(message.GetNotification());

                // Notify other services that information has been received...
                NewMessage?.InvokeAsync(null, null);
            }
            else if (message.Data.Count > 0)
            {
                // Source is chauffeur app...
                NewMessage?.InvokeAsync(message.Data, null);
            }
        }


        void SendLocalNotification(RemoteMessage.Notification pushMessage)
        {
            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.BroughtToFront);

            notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);

            // The channel is created once per service instance, and only on Android 8.0 (API 26)
            // and later, where notifications need a channel.
            if (notificationChannel == null)
            {
                if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.O)
                {
                    notificationChannel = new NotificationChannel(notificationChannelName, notificationChannelName, NotificationImportance.High);
                    notificationChannel.LockscreenVisibility = NotificationVisibility.Public;
                    notificationManager.CreateNotificationChannel(notificationChannel);
                }
            }

            // UpdateCurrent replaces the extras of an existing pending intent with request code 0,
            // and Immutable supplies the mutability flag that newer Android versions demand.
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

#pragma warning disable CA1416
            NotificationCompat.Builder notificationBuilder = new NotificationCompat.Builder(this, notificationChannelName)
                .SetColor(Android.Graphics.Color.White)                        
                .SetContentTitle(pushMessage.Title)
                .SetContentText(pushMessage.Body)
                .SetSmallIcon(Resource.Mipmap.mobile)
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent);
#pragma warning restore CA1416

            // The fixed id 0 makes each new push replace the previous notification instead of
            // stacking it.
            NotificationManager.FromContext(this).Notify(0, notificationBuilder.Build());
        }
    }
}
