/*
 * Runs a started-only Android foreground service that keeps a status notification showing the
 * login, reservation, network and tracking state. OnStartCommand builds the notification, promotes
 * the service to the foreground and subscribes to application-context and location-provider
 * events. Each event rebuilds the notification through the parameterless UpdateNotification, which
 * composes the text and passes it to the string overload for channel setup and posting. When no
 * user is active, RefreshState calls StopService, which removes the subscriptions and the
 * notification and stops the service.
 */
namespace Zalretor.Chauffeur.Platforms.Android;

using System;
using global::Android.App;
using global::Android.Content;
using global::Android.OS;
using Interfaces;
using Zalretor.Chauffeur.Platform;
using OpenNETCF.IoC;
using Services;

/// <summary>
/// The Location foreground type declared here is the same type passed to StartForeground on Android
/// Q and later.
/// </summary>
[Service(ForegroundServiceType = global::Android.Content.PM.ForegroundService.Location)]
public class DoorStopService : Service
{
    private const string TAG = "DoorStopService";

    private ILogService m_logService;
    private DataAggregatorService m_aggregator;
    private Notification m_notification;
    private NotificationManager m_notificationManager;
    private NotificationChannel m_notificationChannel;
    /// <summary>
    /// Id used for Notify and Cancel; OnStartCommand instead passes startId to StartForeground.
    /// </summary>
    private int m_runningNotificationId = 1;
    private string m_notificationChannelName = "Status";
    /// <summary>
    /// Kept only so a change in text is logged once rather than on every refresh.
    /// </summary>
    private string m_lastNotificationText;
    /// <summary>
    /// Kept for StopSelf, which stops the service only if this is still the most recent start
    /// request.
    /// </summary>
    private int            m_startId;

    public static bool IsRunning { get; private set; }

    public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
    {
        LogInfo("Starting Up");

        IsRunning = true;
        m_startId = startId;

        UpdateNotification();

        // On Q and later, the service is promoted only when fine or coarse location permission is
        // granted; otherwise it stays a plain started service.
        if (m_notification != null)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                if (AndroidX.Core.Content.ContextCompat.CheckSelfPermission(this, "android.permission.ACCESS_FINE_LOCATION") == global::Android.Content.PM.Permission.Granted
                    || AndroidX.Core.Content.ContextCompat.CheckSelfPermission(this, "android.permission.ACCESS_COARSE_LOCATION") == global::Android.Content.PM.Permission.Granted)
                {
                    StartForeground(startId, m_notification, global::Android.Content.PM.ForegroundService.Location);
                }
            }
            else
            {
                StartForeground(startId, m_notification);
            }
        }
        else
            LogService?.Application.Warning(TAG, "Notification was NULL");

        Entities.ApplicationContext.UserChanged += RefreshState;
        Entities.ApplicationContext.CurrentReservationChanged += ApplicationContext_CurrentReservationChanged;
        Entities.ApplicationContext.NetworkStatusChanged += RefreshNotification;

        // Runs once directly, so a service started with no active user stops itself right away.
        RefreshState();

        // Sticky asks the system to restart the service after it is killed for memory.
        return StartCommandResult.Sticky;
    }

    /// <summary>
    /// The default arguments let this serve both as an event handler and as a direct call.
    /// </summary>
    private void RefreshState(object sender = null, EventArgs e = null)
    {
        try
        {
            UpdateNotification();

            var locationProvider = RootWorkItem.Services.Get<ILocationProvider>() as AndroidLocationProvider;

            if (Entities.ApplicationContext.ActiveUser == null)
            {
                // The ModeChanged unsubscribe after StopService repeats one StopService already
                // made, and is harmless.
                StopService();

                if (locationProvider != null)
                    locationProvider.ModeChanged -= RefreshNotification;
            }
            else
            {
                if (locationProvider != null)
                {
                    LogInfo("User is logged in");
                    locationProvider.ModeChanged += RefreshNotification;
                }
            }
        }
        catch (Exception ex)
        {
            LogInfo(TAG + ex.ToString());
        }
    }

    private void ApplicationContext_CurrentReservationChanged()
    {
        UpdateNotification();
    }

    private void RefreshNotification(object sender, EventArgs e)
    {
        UpdateNotification();
    }

    private void UpdateNotification()
    {
        string statusMessage = "Not logged in";

        // Example: with a user, a current reservation and ReservationNumber 1234, the text is "On
        // Reservation 1234"; if the aggregator or reservation is null, it ends after "On
        // Reservation ".
        if (Entities.ApplicationContext.ActiveUser != null && !Entities.ApplicationContext.HasCurrentReservation)
        {
            statusMessage = "Logged in";
        }
        else if (Entities.ApplicationContext.ActiveUser != null && Entities.ApplicationContext.HasCurrentReservation)
        {
            statusMessage = $"On Reservation {Aggregator?.CurrentReservation?.ReservationNumber}";
        }

        // A network outage takes precedence, so the tracking-disabled suffix is shown only while
        // the network is up.
        if(Entities.ApplicationContext.NetworkDown)
        {
            statusMessage += " - Please check connection or restart app";
        }
        else if (!IsTrackingEnabled)
        {
            statusMessage += " - Tracking is disabled";
        }


        try
        {
            UpdateNotification(statusMessage);
        }
        catch (Exception e)
        {
            LogService?.Application.Warning("DoorStop", e.ToString());
        }
    }

    private void UpdateNotification(string message)
    {
        // create pending intent to return to app
        Intent pendingControlIntent = PackageManager.GetLaunchIntentForPackage(PackageName);
        // ClearTop makes a tap return to the app's existing launch activity instead of stacking a
        // new copy.
        pendingControlIntent.AddFlags(ActivityFlags.ClearTop);

        // Request code 0 with UpdateCurrent reuses one pending intent and refreshes it on each
        // call.
        PendingIntent mainAppIntent = PendingIntent.GetActivity(this, 0, pendingControlIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

        // Channels exist only from Android O, and the lookup is skipped once a channel is cached.
        bool createFirebaseChannel = m_notificationChannel == null && Build.VERSION.SdkInt >= BuildVersionCodes.O;

        if (message != m_lastNotificationText)
        {
            LogInfo($"Notification changed: {message}");
            m_lastNotificationText = message;
        }

        m_notificationManager = (NotificationManager)GetSystemService(NotificationService);

        if (createFirebaseChannel)
        {
            m_notificationChannel = m_notificationManager.GetNotificationChannel(m_notificationChannelName);
            if (!App.CreatingAndroidChannel && m_notificationChannel == null)
            {
                App.CreatingAndroidChannel = true;
                m_notificationChannel = new NotificationChannel(m_notificationChannelName, m_notificationChannelName, NotificationImportance.Low);
                m_notificationManager.CreateNotificationChannel(m_notificationChannel);
                App.CreatingAndroidChannel = false;
            }
            else if (App.CreatingAndroidChannel)
            {
                LogService?.Application.Warning(TAG, "Skipped creating the Android Notification Channel because it seemed to fail last try");
            }
            else if (m_notificationChannel != null)
            {
                LogService?.Application.Info(TAG, "Skipped creating the Android Notification Channel because it seems to already exist");
            }
        }

        // With no channel on O or later, m_notification keeps its previous value and is not posted
        // again.
        if (createFirebaseChannel && m_notificationChannel == null)
        {
            LogService?.Application.Info(TAG, "Android Notification Channel was not created");
        }
        else
        {
            // The builder's channel id is the channel name, which matches the id the channel was
            // created or looked up with.
            AndroidX.Core.App.NotificationCompat.Builder m_builder = new AndroidX.Core.App.NotificationCompat.Builder(this, m_notificationChannelName)
                .SetSmallIcon(Resource.Drawable.notification_status)
                .SetContentTitle(message)
                .SetContentIntent(mainAppIntent)
                .SetShowWhen(false);

            m_notification = m_builder.Build();
        }

        if (m_notification != null && (!createFirebaseChannel || m_notificationChannel != null))
        {
            m_notificationManager.Notify(m_runningNotificationId, m_notification);
        }
        else
        {
            LogService?.Application.Info(TAG, "Couldn't show notification");
        }

        App.CreatingAndroidChannel = false;
    }

    public void StopService()
    {
        LogInfo("Stopping Service");

        IsRunning = false;

        Entities.ApplicationContext.UserChanged -= RefreshState;
        Entities.ApplicationContext.CurrentReservationChanged -= ApplicationContext_CurrentReservationChanged;
        Entities.ApplicationContext.NetworkStatusChanged -= RefreshNotification;

        var locationProvider = RootWorkItem.Services.Get<ILocationProvider>() as AndroidLocationProvider;

        if (locationProvider != null)
            locationProvider.ModeChanged -= RefreshNotification;

        if (m_notificationManager != null)
            m_notificationManager.Cancel(m_runningNotificationId);

        // true also removes the notification posted by StartForeground, which uses the start id,
        // not m_runningNotificationId.
        StopForeground(true);

        StopSelf(m_startId);

        LogInfo("Stopped service");
    }

    public override void OnDestroy()
    {
        LogInfo("Destroy Service");

        // Reset here too, because the system can destroy the service without StopService being
        // called.
        IsRunning = false;

        base.OnDestroy();
    }

    public override IBinder OnBind(Intent intent)
    {
        // Returning null means the service can be started but not bound.
        return null;
    }

    #region helpers

    /// <summary>
    /// Null lookups are not cached, so a later access tries the container again.
    /// </summary>
    private ILogService LogService => (m_logService ?? (m_logService = OpenNETCF.IoC.RootWorkItem.Services.Get<ILogService>()));
    private DataAggregatorService Aggregator => (m_aggregator ?? (m_aggregator = RootWorkItem.Services.Get<DataAggregatorService>()));

    private bool IsTrackingEnabled
    {
        get
        {
            var locationService = RootWorkItem.Services.Get<ILocationService>();
            // Tracking counts as enabled only if the service is registered, enabled in the app and
            // the device location service is on.
            return locationService != null && locationService.Enabled && locationService.DeviceLocationServiceEnabled;
        }
    }

    #endregion

    private void LogInfo(string message)
    {
        if (LogService != null)
            LogService?.Application?.Info(TAG, message);
    }
}
