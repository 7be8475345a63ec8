// Stand-in for Mono.Android's Android.App notifications: NotificationManager (keeps its channels and records every
// notification posted), NotificationChannel, Notification (what NotificationCompat.Builder set), PendingIntent and
// their enums.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class NotificationManager : Java.Lang.Object
    {
        private readonly object m_lock = new object();
        private readonly Dictionary<string, NotificationChannel> m_channels = new Dictionary<string, NotificationChannel>();

        internal NotificationManager()
        {
        }

        // Stand-in records: every Notify call in order, and the notifications currently shown by id.
        public List<KeyValuePair<int, Notification>> Posted { get; } = new List<KeyValuePair<int, Notification>>();

        public Dictionary<int, Notification> Active { get; } = new Dictionary<int, Notification>();

        public static NotificationManager FromContext(Context context)
        {
            return (NotificationManager)context.GetSystemService(Context.NotificationService);
        }

        /// <summary>
        /// Replaces an existing channel outright, unlike Android, which keeps a created channel's
        /// settings and updates only its name and description.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (m_lock)
            {
                m_channels[channel.Id] = channel;
            }
        }

        public NotificationChannel GetNotificationChannel(string channelId)
        {
            lock (m_lock)
            {
                return m_channels.TryGetValue(channelId, out var channel) ? channel : null;
            }
        }

        /// <summary>
        /// Accepts a notification whose channel was never created, which recent Android releases do
        /// not post.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            lock (m_lock)
            {
                Posted.Add(new KeyValuePair<int, Notification>(id, notification));
                Active[id] = notification;
            }
        }

        public void Cancel(int id)
        {
            lock (m_lock)
            {
                Active.Remove(id);
            }
        }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }

        public string Name { get; }

        public NotificationImportance Importance { get; }

        public NotificationVisibility LockscreenVisibility { get; set; }
    }

    // Made by AndroidX.Core.App.NotificationCompat.Builder.Build(): keeps what the builder set; the title and
    // text are in Extras under "android.title" and "android.text", as on Android.
    public class Notification : Java.Lang.Object
    {
        internal Notification(string channelId)
        {
            ChannelId = channelId;
            Extras = new Bundle();
        }

        public string ChannelId { get; }

        public int Color { get; internal set; }

        public int Icon { get; internal set; }

        public PendingIntent ContentIntent { get; internal set; }

        public NotificationFlags Flags { get; internal set; }

        public Bundle Extras { get; }
    }

    [Flags]
    public enum NotificationFlags
    {
        AutoCancel = 16,
    }

    public enum NotificationImportance
    {
        Low = 2,
        Default = 3,
        High = 4,
    }

    public enum NotificationVisibility
    {
        Public = 1,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            Context = context;
            RequestCode = requestCode;
            Intent = intent;
            Flags = flags;
        }

        // Stand-in records of what GetActivity was given.
        public Context Context { get; }

        public int RequestCode { get; }

        public Intent Intent { get; }

        public PendingIntentFlags Flags { get; }

        /// <summary>
        /// Always makes a new object and checks no flags, unlike Android, which reuses a matching
        /// PendingIntent and on recent releases requires a mutability flag.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, requestCode, intent, flags);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Immutable = 67108864,
        UpdateCurrent = 134217728,
    }

    // ClearApplicationUserData deletes the app's folders on the stand-in device.
    public class ActivityManager : Java.Lang.Object
    {
        internal ActivityManager()
        {
        }

        /// <summary>
        /// Deletes the folder and returns, unlike Android, which also stops the app.
        /// </summary>
        public bool ClearApplicationUserData()
        {
            var data = System.IO.Path.Combine(Android.StandIn.AndroidDevice.RootDirectory, "data");
            if (System.IO.Directory.Exists(data))
            {
                System.IO.Directory.Delete(data, true);
            }
            return true;
        }
    }
}
