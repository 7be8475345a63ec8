// Stand-in for Mono.Android's Android.App.Service and ServiceAttribute: a foreground service posts its
// notification through the NotificationManager; StopSelf records the service in
// Android.StandIn.AndroidDevice.StoppedServices.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.StandIn;

namespace Android.App
{
    public abstract class Service : Context
    {
        private int? m_foregroundId;

        protected Service()
        {
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual void OnDestroy()
        {
        }

        public void StartForeground(int id, Notification notification)
        {
            m_foregroundId = id;
            ((NotificationManager)GetSystemService(NotificationService)).Notify(id, notification);
        }

        public void StartForeground(int id, Notification notification, ForegroundService foregroundServiceType)
        {
            // The foreground service type is not used here; Android hands it to the system along
            // with the notification.
            StartForeground(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && m_foregroundId.HasValue)
            {
                ((NotificationManager)GetSystemService(NotificationService)).Cancel(m_foregroundId.Value);
            }
            m_foregroundId = null;
        }

        public void StopSelf(int startId)
        {
            // The service is recorded whatever startId is; on Android, StopSelf with a start id
            // stops the service only when that id belongs to the most recent start request.
            AndroidDevice.Record(AndroidDevice.StoppedServices, this);
        }
    }

    public enum StartCommandResult
    {
        Sticky = 1,
    }

    [Flags]
    public enum StartCommandFlags
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }

        public ForegroundService ForegroundServiceType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public ConfigChanges ConfigurationChanges { get; set; }

        public bool MainLauncher { get; set; }

        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }
}
