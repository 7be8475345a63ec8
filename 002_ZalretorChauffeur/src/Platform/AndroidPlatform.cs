/*
 * Sets up the Android platform layer. InitializeAllServices creates each Android-specific service
 * or provider and registers it in the OpenNETCF RootWorkItem container, where other code resolves
 * it by interface. Strings and logging are registered first, so later steps find ILogService; the
 * power provider's constructor, for example, logs through it. The class also reports the app
 * version, OS version and runtime platform, and writes environment and background-data details to
 * the application log.
 */
using System;
using Android.App;
using Application = Android.App.Application;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Telephony;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Globalization;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using OpenNETCF.IoC;

namespace Zalretor.Chauffeur.Platform
{
    public class AndroidPlatform : IPlatform
    {
        ILocationService m_locationService;
        IBatteryService m_batteryService;
        IDataService m_dataService;
        IStringService m_globalization;
        AndroidPowerEvent m_powerEvent;
        private bool m_logServiceInitialized;
        IConfigProvider m_configProvider;
        IFileViewer m_fileViewer;

        /// <summary>
        /// Set by outside code. LogNetworkDetails inspects background-data restrictions only while
        /// this is false.
        /// </summary>
        public bool InForeground { get; set; }

        public string OperatingSystem => $"Android v{Build.VERSION.Release}";

        /// <summary>
        /// Parses the package's version name, which must be in dotted numeric form such as "3.4.1";
        /// a name containing letters makes Version.Parse throw.
        /// </summary>
        public Version ApplicationVersion => Version.Parse(Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName);

        public string RuntimePlatform => Microsoft.Maui.Devices.DeviceInfo.Current.Platform.ToString();

        bool m_initialized = false;
        /// <summary>
        /// Initializes all specific services available for the current platform
        /// </summary>
        public void InitializeAllServices()
        {
            // The flag is per instance and is set only after every step finishes. If a step
            // throws, a later call starts again from the top, and the steps without their own
            // guard register again.
            if (!m_initialized)
            {
                InitializeGlobalizationServices();
                InitializeLogServices();
                InitializeLocationServices();
                InitializeBatteryServices();
                InitializeConfigurationServices();
                InitializeDataServices();
                InitializePassengerCommunicationServices();
                InitializeKeepAwakeService();
                InitializeStatusHandlerService();
                InitializeMapNavigationProvider();
                InitializePushNotificationService();
                InitializeLocalFileService();
                m_initialized = true;
            }
        }

        //Add all Global Services available for an specific platform
        public void InitializeGlobalizationServices()
        {
            //Add Strings service and providers
            if (m_globalization == null)
                m_globalization = OpenNETCF.IoC.RootWorkItem.Services.AddNew<AndroidStringService, IStringService>();
        }

        public void InitializeLocationServices()
        {
            //Add Location service and providers
            if (m_locationService == null)
            {
                // One provider instance backs the LocationService and is also registered on its
                // own as ILocationProvider.
                AndroidLocationProvider provider = new AndroidLocationProvider();
                m_locationService = new LocationService(provider);
                RootWorkItem.Services.Add<ILocationService>(m_locationService);
                RootWorkItem.Services.Add<ILocationProvider>(provider);
            }
        }

        public void InitializeBatteryServices()
        {
            //Add Battery service and providers
            if (m_batteryService == null)
            {
                // AddNew constructs the provider and registers it as IBatteryProvider, which
                // AndroidPowerEvent resolves whenever a power broadcast arrives.
                AndroidPowerProvider powerProvider = RootWorkItem.Services.AddNew<AndroidPowerProvider, IBatteryProvider>();
                m_batteryService = new BatteryService(powerProvider);
                RootWorkItem.Services.Add<IBatteryService>(m_batteryService);
                m_powerEvent = new AndroidPowerEvent();
            }
        }

        public void InitializeDataServices()
        {
            //Add Data services and providers
            if (m_dataService == null)
            {
                // The data service and the file viewer are guarded separately, so a repeated call
                // registers only whichever is still missing.
                m_dataService = RootWorkItem.Services.AddNew<AndroidDataService, IDataService>();
            }
            if (m_fileViewer == null)
                m_fileViewer = RootWorkItem.Services.AddNew<AndroidFileViewer, IFileViewer>();
        }

        public void InitializeLogServices()
        {
            // The flag is set before any work, so even if setup throws, later calls do not retry.
            if (m_logServiceInitialized)
            {
                return;
            }
            m_logServiceInitialized = true;
            // Logs go to a "logs/" folder under the app-data folder. The same directory and file
            // pattern are handed to AndroidSendFeedback so it can attach these files to an email.
            var logFilePath = System.IO.Path.Combine( System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "logs/");
            AndroidSendFeedback.LogFilePattern = "LL_AppData_*.csv";
            AndroidSendFeedback.LogFileDirectory = logFilePath;

            // Logs go to the console and to files. The name lambda builds LL_AppData_ plus year,
            // two-digit month and day, and hour and minute joined without a separator, ending in
            // .csv, which matches the LL_AppData_*.csv pattern. DateTime.Now is read separately
            // for each part.
            var log = new Zalretor.Chauffeur.Entities.ApplicationLog(
                new AndroidConsoleProvider(),
                new AndroidFileProvider(logFilePath, () => { return $"LL_AppData_{DateTime.Now.Year}_{DateTime.Now.Month:00}_{DateTime.Now.Day:00}_{DateTime.Now.Hour:00}{DateTime.Now.Minute:00}.csv"; }));
            var logSerivce = new Zalretor.Chauffeur.Entities.LogService(log);
            RootWorkItem.Services.Add<ILogService>(logSerivce);

            // ISendFeedback is registered as a type rather than as a ready instance.
            RootWorkItem.Items.RegisterType<AndroidSendFeedback, ISendFeedback>();
        }

        public void InitializeConfigurationServices()
        {
            //Add Device Config
            if (m_configProvider == null)
            {
                // Device configuration is read from llm-config.xml through the Android
                // configuration provider.
                m_configProvider = new AndroidConfigurationProvider("llm-config.xml");
                RootWorkItem.Services.Add<IConfigProvider>(m_configProvider);
            }
        }

        public void InitializePassengerCommunicationServices()
        {
            // Unlike the guarded steps above, this and the following registration methods add a
            // new instance on every call; only InitializeAllServices' flag keeps them to one.
            AndroidPassengerCommunicationService passComunicationService = new AndroidPassengerCommunicationService();
            RootWorkItem.Services.Add<IPassengerCommunicationService>(passComunicationService);
        }

        public void InitializeKeepAwakeService()
        {
            RootWorkItem.Services.Add<IKeepAwakeService>(new AndroidKeepAwakeService());
        }

        public void InitializeStatusHandlerService()
        {
            RootWorkItem.Services.Add<IStatusHandlerService>(new StatusHandlerService());
        }
        public void InitializeMapNavigationProvider()
        {
            // Registered as a type, like ISendFeedback, rather than as an instance.
            RootWorkItem.Items.RegisterType<AndroidMapNavigationProvider, IMapNavigationProvider>();
        }

        public void InitializePushNotificationService()
        {
            // Constructing AndroidNotificationService here starts its asynchronous token fetch.
            RootWorkItem.Services.Add<IPushNotifications>(new AndroidNotificationService());
        }

        public void InitializeLocalFileService()
        {
            RootWorkItem.Services.Add<ILocalFileService>(new  LocalFileService());
        }

        public void InitializeLocalNotificationService()
        {
        }

        public void LogCurrentEnvironment(IApplicationLog log = null)
        {
            // Without an explicit log, the application log from the registered ILogService is
            // used; if neither exists, nothing is written.
            if (log == null)
            {
                log = RootWorkItem.Services.Get<ILogService>()?.Application;
            }
            if (log != null)
            {
                string logTag = "Current Environment";
                var versionString = this.ApplicationVersion.ToString();
                log.Info(logTag, "Android App Version: v" + versionString);
                log.Info(logTag, OperatingSystem);
                log.Info(logTag, "Current User: " + (ApplicationContext.ActiveUser?.Username ?? "None"));
                // The telephony lookup is wrapped so a failure is logged as a warning instead of
                // ending the environment report.
                try
                {
                    TelephonyManager manager = (TelephonyManager)Application.Context.GetSystemService(Context.TelephonyService);
                    log.Info(logTag, "Cell Provider: " + manager.NetworkOperatorName);
                }
                catch (Exception ex)
                {
                    log.Warning(logTag, ex.ToString());
                }
            }
        }

        public void LogNetworkDetails(IApplicationLog log = null)
        {
            string tag = "AndroidConnectivity";
            if (log == null)
                log = RootWorkItem.Services.Get<ILogService>()?.Application;
            if (!InForeground)
            {
                ConnectivityManager connectivityManager = Application.Context.GetSystemService(Android.Content.Context.ConnectivityService) as ConnectivityManager;
                if (log != null)
                {
                    // Enabled means Data Saver restricts this app's background data; any other
                    // status is logged as unlimited.
                    if (connectivityManager.RestrictBackgroundStatus == RestrictBackgroundStatus.Enabled)
                    {
                        log.Info(tag, "Background data usage seems to be restricted for this app");
                    }
                    else
                    {
                        log.Info(tag, "Background data usage seems to be unlimited for this app");
                    }
                }
            }
            else
            {
                if (log != null)
                    log.Debug(tag, "App is in foreground state, not checking background data settings");
            }
        }

            /// <summary>
            /// Returns the creation time of the executing assembly's file, or null when that
            /// location is not an existing file.
            /// </summary>
            private DateTime? getBuildTimeStamp()
            {
                string filePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                if (System.IO.File.Exists(filePath))
                {
                    var fileInfo = new System.IO.FileInfo(filePath);
                    return fileInfo.CreationTime;
                }
                return null;
            }
    }
}
