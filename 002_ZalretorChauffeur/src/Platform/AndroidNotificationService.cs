/*
 * Connects Firebase Cloud Messaging on Android to the app's IPushNotifications contract. The token
 * and enabled flag are static fields, so every instance shares them. Enable hooks
 * NewMessageReceived to AndroidNotificationListener.NewMessage and Disable unhooks it. Each
 * payload goes raw to RawMessageHandler and is then wrapped as a DataNotification when it is a
 * string dictionary. The constructor and OnNewToken both read the current token through
 * CrossFirebaseCloudMessaging, and the logger and shared instance are resolved lazily from the
 * OpenNETCF container.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Firebase.Messaging;
using Java.Interop;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Helpers;
using Zalretor.Chauffeur.Interfaces;
using Plugin.Firebase.CloudMessaging;
using System;
using System.Threading.Tasks;

namespace Zalretor.Chauffeur.Platform
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class AndroidNotificationService : FirebaseMessagingService, IPushNotifications
    {
        const string ComponentName = "AndroidNotificationService";
        static ILogService m_logService;

        static AndroidNotificationService notificationService;
        public static AndroidNotificationService PushNotificationService
        {
            get
            {
                // A failed cast leaves the field null, so the lookup is retried on the next
                // access.
                if (notificationService == null)
                    notificationService = OpenNETCF.IoC.RootWorkItem.Services.Get<IPushNotifications>() as AndroidNotificationService;
                return notificationService;
            }
        }

        public async Task<string> GetTokenAndSetID()
        {
            // Assigning through ID rather than the field makes IdentifierChanged fire.
            ID = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
            return ID;
        }

        public static Action<object> RawMessageHandler { get; set; }

        static string m_token = null;
        public string ID
        {
            get { return m_token; }
            set
            {
                m_token = value;
                // Raised on every assignment, even when the value is unchanged or null.
                IdentifierChanged?.InvokeAsync();
            }
        }

        public string ServiceName => "FCM";

        static bool m_enabled = false;
        public bool IsEnabled
        {
            get { return m_enabled; }
            private set { m_enabled = value; }
        }

        static object locker = new object();

        public event EventHandler NewNotification;
        public event EventHandler IdentifierChanged;

        public AndroidNotificationService()
        {
            // OnNewToken is async void, so construction returns before the token arrives and ID is
            // filled in later.
            OnNewToken(null);
        }

        public Task<bool> Disable()
        {
            // Work happens only with a token and while enabled. For example, if the service is
            // enabled but has no token yet, this returns false and the subscription stays in
            // place.
            if (!String.IsNullOrEmpty(ID) && IsEnabled)
            {
                return Task.Run(() =>
                {
                    try
                    {
                        AndroidNotificationListener.NewMessage -= NewMessageReceived;
                        IsEnabled = false;
                    }
                    catch(Exception ex)
                    {
                        LogService.Application.Error(ComponentName, ex.ToString());
                    }
                    return !IsEnabled;
                });
            }
            return Task.FromResult(!IsEnabled);
        }

        static ILogService LogService
        {
            get
            {
                if (m_logService == null)
                {
                    m_logService = OpenNETCF.IoC.RootWorkItem.Services.Get<ILogService>();
                }
                return m_logService;
            }
        }

        public Task<bool> Enable()
        {
            // The guard keeps the handler from being attached twice, which would deliver each
            // message twice.
            if (!IsEnabled)
            {
                AndroidNotificationListener.NewMessage += NewMessageReceived;
                IsEnabled = true;
                return Task.FromResult(IsEnabled);
            }
            return Task.FromResult(IsEnabled);
        }

        public void NewMessageReceived(object sender, EventArgs e)
        {
            // The raw handler sees every sender, including null and non-dictionary payloads.
            RawMessageHandler?.Invoke(sender);
            if (sender != null)
            {
                // Payloads of any other type stop here after reaching the raw handler.
                var data = sender as System.Collections.Generic.IDictionary<string, string>;
                if (data != null)
                {
                    var note = new DataNotification(data);
                    if (note != null)
                        NewNotification?.InvokeAsync(note);
                }
            }
        }

        public static bool PlayServiceAvailable
        {
            get
            {
                var statusCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Android.App.Application.Context);
                // Any status other than Success counts as unavailable, and the check runs again on
                // each access.
                if (statusCode != ConnectionResult.Success)
                {
                    LogService.Application.Warning(ComponentName, $"Couldn't access Google play services. Error {statusCode.ToString()}");
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Called when Android system issues a new Id
        /// </summary>
        /// <param name="newToken"></param>
        public override async void OnNewToken(string newToken)
        {
            try
            {
                base.OnNewToken(newToken);
                // The newToken argument is ignored; the token is re-read after the validity check,
                // and a failure in either step leaves ID unchanged.
                await CrossFirebaseCloudMessaging.Current.CheckIfValidAsync();
                var token = await CrossFirebaseCloudMessaging.Current.GetTokenAsync();
                // A null token never overwrites an existing ID.
                if (token != null)
                    ID = token;
            }
            catch (Exception ex)
            {
                // The null-conditional calls avoid a second exception when no logger is
                // registered.
                LogService?.Application?.Error(ComponentName, ex.ToString());
            }
        }
    }
}
