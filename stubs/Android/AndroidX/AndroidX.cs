// Stand-in for AndroidX (Xamarin.AndroidX.Core, Xamarin.AndroidX.AppCompat): NotificationCompat.Builder (builds an
// Android.App.Notification with what was set), ActivityCompat.RequestPermissions (recorded; the user grants them),
// ContextCompat.CheckSelfPermission, FileProvider.GetUriForFile (a content: Uri) and AppCompatActivity.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.StandIn;

namespace AndroidX.Core.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            private readonly Notification m_notification;

            public Builder(Context context, string channelId)
            {
                m_notification = new Notification(channelId);
            }

            public Builder SetColor(int argb)
            {
                m_notification.Color = argb;
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                m_notification.Extras.PutString("android.title", title);
                return this;
            }

            public Builder SetContentText(string text)
            {
                m_notification.Extras.PutString("android.text", text);
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                m_notification.Icon = icon;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                m_notification.Flags = autoCancel
                    ? m_notification.Flags | NotificationFlags.AutoCancel
                    : m_notification.Flags & ~NotificationFlags.AutoCancel;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                m_notification.ContentIntent = intent;
                return this;
            }

            public Builder SetShowWhen(bool show)
            {
                m_notification.Extras.PutBoolean("android.showWhen", show);
                return this;
            }

            public Notification Build()
            {
                return m_notification;
            }
        }
    }

    public class ActivityCompat : AndroidX.Core.Content.ContextCompat
    {
        /// <summary>
        /// Grants everything at once with no OnRequestPermissionsResult callback, unlike Android,
        /// which asks the user and reports back later.
        /// </summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            AndroidDevice.Record(AndroidDevice.PermissionRequests, permissions);
            lock (AndroidDevice.GrantedPermissions)
            {
                foreach (var permission in permissions)
                {
                    AndroidDevice.GrantedPermissions.Add(permission);
                }
            }
        }
    }
}

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        /// <summary>
        /// Normal permissions declared in the manifest, which Android grants at install, read as
        /// Denied here until they are requested.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            lock (AndroidDevice.GrantedPermissions)
            {
                return AndroidDevice.GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
            }
        }
    }

    public class FileProvider : Java.Lang.Object
    {
        /// <summary>
        /// Appends the absolute path to the authority, unlike FileProvider, which maps the path
        /// through its configured roots and throws outside them.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            return Android.Net.Uri.Parse("content://" + authority + file.AbsolutePath);
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Activity
    {
        public AppCompatActivity()
        {
        }
    }
}
