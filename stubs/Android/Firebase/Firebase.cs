// Stand-in for Xamarin.Firebase.Messaging (Firebase, Firebase.Messaging): FirebaseMessagingService (an Android
// Service whose OnMessageReceived/OnNewToken the app overrides) and RemoteMessage with its Data and Notification.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase
{
    // The app imports the namespace and uses nothing in it.
    public sealed class FirebaseApp : Java.Lang.Object
    {
        private FirebaseApp()
        {
        }
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Service
    {
        public FirebaseMessagingService()
        {
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        public virtual void OnNewToken(string token)
        {
        }
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        private readonly Notification m_notification;

        // Stand-in constructor: the message the host delivers (data, and a notification or null).
        public RemoteMessage(IDictionary<string, string> data, Notification notification)
        {
            Data = data ?? new Dictionary<string, string>();
            m_notification = notification;
        }

        public IDictionary<string, string> Data { get; }

        public Notification GetNotification()
        {
            return m_notification;
        }

        public class Notification : Java.Lang.Object
        {
            public Notification(string title, string body)
            {
                Title = title;
                Body = body;
            }

            public string Title { get; }

            public string Body { get; }
        }
    }
}
