/*
 * Boots the app and keeps it on or back at the login screen. The constructor builds the XAML UI
 * and resolves the shared services from the RootWorkItem container. It then registers each view
 * with its view model in NavigationService, hooks the session events, and queues a main-thread
 * switch to the login view that also fires the login button action. When session expiry is raised,
 * it logs out once per new session and returns to login. An upgrade prompt can open the store
 * link. Network changes are written as an Info or Warning log entry, depending on whether the
 * platform reports Internet access.
 */
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using Microsoft.Maui;
using Microsoft.Identity.Client;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.LocalData;
using Zalretor.Chauffeur.Views;
using Zalretor.Chauffeur.Interfaces;
using Microsoft.Maui.Networking;
using Zalretor.Chauffeur.Services.LLMAPI;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Helpers;

namespace Zalretor.Chauffeur
{
    public partial class App : Application
    {
        public static IPublicClientApplication AuthenticationClient { get; private set; } 
        public static object UIParent { get; set; } = null;
        /// <summary>
        /// Assigned only after AppInitialization returns, so it is still unset while the services
        /// in AppInitialization are being created.
        /// </summary>
        public static App CurrentInstance { get; private set; }
        private static bool m_analyticsInitialized = false;
        private IKeepAwakeService keepAwake = null;
        private const string ConnectivitySource = "Connectivity";
        /// <summary>
        /// Preference key that backs CreatingAndroidChannel.
        /// </summary>
        private const string ChannelCreationKey = "Android Channel Creation In Progress";
        /// <summary>
        /// Set in AppInitialization before network monitoring starts, because RecordNetworkStatus
        /// calls it whenever a WiFi profile is present.
        /// </summary>
        private DataAggregatorService m_aggregator;

        public App()
        {
            // Any startup exception is written to the console and swallowed, so construction
            // completes with whatever had been set up before the failure.
            try
            {
                InitializeComponent();
                // Runs before the session handlers are attached and before the first page loads,
                // so services and view registrations exist when LoadFirstPage navigates.
                AppInitialization();
                CurrentInstance = this;
                Session.SessionExpired += Session_CurrentSessionExpired;
                Session.UpgradeRequired += Session_UpgradeRequired;
                // Not awaited; the task only posts work to the main thread, so the constructor
                // returns before the login view is shown.
                Task.Run(async () => await LoadFirstPage());
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
        }

        async Task LoadFirstPage()
        {
            try
            {
                // Navigation touches the UI, so it is marshalled to the main thread; this try
                // block only covers the posting call, not the lambda's later execution.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    NavigationService.SetHomeView<LoginView>(false, true);
                    // Once the login view is home, this invokes the login button action directly,
                    // so sign-in starts without the user pressing anything.
                    NavigationService.GetViewModel<LoginViewModel>().OnLoginButtonClicked();
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        protected override Window CreateWindow(IActivationState activationState)
        {
            // Resolves the registered LoginView as the main page before the base class builds the
            // window.
            MainPage = NavigationService.GetView<LoginView>();
            return base.CreateWindow(activationState);
        }

        private void AppInitialization()
        {
            ApplicationContext.CurrentAppType = Constants.AppType.iChauffer;

            // Platform services are initialized before the data store, configuration and
            // aggregator services are created from the container.
            RootWorkItem.Services.Get<IPlatform>().InitializeAllServices();
            RootWorkItem.Services.GetOrCreate<LocalDataStore, IDataStore>();
            RootWorkItem.Services.GetOrCreate<ConfigurationService, IConfigurationService>();
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
            keepAwake = RootWorkItem.Services.Get<IKeepAwakeService>();

            RegisterViews();
            RootWorkItem.Services.GetOrCreate<StatusHandlerService>();
            RootWorkItem.Services.GetOrCreate<UserNotificationService>();
            RootWorkItem.Services.GetOrCreate<ReportTimeService>();

            // Runs last so that m_aggregator is already assigned when the first status check needs
            // it.
            StartMonitoringNetworkConnection();
        }

        private void RegisterViews()
        {
            NavigationService.Register<HomeWrapView, HomeWrapViewModel>();
            NavigationService.Register<HomePage, HomePageViewModel>();
            NavigationService.Register<MainMenuView, MainMenuViewModel>();
            NavigationService.Register<LoginView, LoginViewModel>();
            NavigationService.Register<PlatformTestView, PlatformTestViewModel>();
            NavigationService.Register<SettingsView, SettingsViewModel>();
            NavigationService.Register<MarketReservationsView, MarketReservationsViewModel>();
            NavigationService.Register<MarketReservationDetailsView, MarketReservationDetailsViewModel>();
            NavigationService.Register<CurrentReservationsView, CurrentReservationsViewModel>();
            NavigationService.Register<ImmediateActionsView, ImmediateActionsViewModel>();
            NavigationService.Register<ImmediateActionDetailsView, ImmediateActionDetailsViewModel>();
            NavigationService.Register<MessagesView, MessagesViewModel>();
            NavigationService.Register<MessageDetailView, MessagesViewModel>();
            NavigationService.Register<DriverLocationView, DriverLocationViewModel>();
            NavigationService.Register<CurrentReservationDetailView, CurrentReservationDetailViewModel>();
            NavigationService.Register<ReservationMapView, ReservationMapViewModel>();
            NavigationService.Register<LoadingView, LoadingViewModel>();
            NavigationService.Register<FBOView, FBOViewModel>();
            NavigationService.Register<DriverPhotoView, DriverPhotoViewModel>();
            NavigationService.Register<VehiclePlateView, VehiclePlateViewModel>();
            NavigationService.Register<LoggingSettingsView, SettingsViewModel>();
            NavigationService.Register<SurveyView, SurveyViewModel>();
            NavigationService.Register<UploadDocumentsView, UploadDocumentsViewModel>();
            NavigationService.Register<PushNotificationsView, PushNotificationsViewModel>();
        }

        /// <summary>
        /// Reads true only when the key exists and holds true; a missing key reads false. The
        /// setter writes only when Preferences.Default is non-null.
        /// </summary>
        public static bool CreatingAndroidChannel
        {
            get
            {
                return Preferences.Default.ContainsKey(ChannelCreationKey) &&
                    Preferences.Default.Get(ChannelCreationKey, false);
            }
            set
            {
                if (Preferences.Default != null)
                {
                    Preferences.Default.Set(ChannelCreationKey, value);
                }
            }
        }

        /// <summary>
        /// Shows the prompt on the main thread; OK returns true and opens the store update address
        /// from AppSettings, while Cancel does nothing.
        /// </summary>
        void Session_UpgradeRequired(object sender, EventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                var answer = await Current.MainPage.DisplayAlert("Upgrade Required", "An application upgrade is required to continue.", "OK", "Cancel");
                if (answer)
                {
                    await Browser.Default.OpenAsync(AppSettings.GetAppStoreUpdate);
                }
            });
        }

        /// <summary>
        /// isNewSession is a one-shot guard, cleared before anything else, so further expiry events
        /// in the same session do nothing. Logout runs on the main thread, then the alert is
        /// awaited, then Quit is called and the login view is reset with Continue visible.
        /// </summary>
        public async void Session_CurrentSessionExpired(object sender, EventArgs e)
        {
            if ((ApplicationContext.ActiveUser != null) && ApplicationContext.isNewSession)
            {
                ApplicationContext.isNewSession = false;
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    RootWorkItem.Services.Get<DataAggregatorService>().Logout();
                });
                await OpenNETCF.MVVM.NavigationService.DisplayAlert("Session Expired", "Your token has expired or you have been logged out because your profile has logged into another device.", "Ok");

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    Current.Quit();
                    NavigationService.GetViewModel<LoginViewModel>().IsContinueVisible = true;
                    NavigationService.SetHomeView<LoginView>(false, true);
                });
            }
        }

        void StartMonitoringNetworkConnection()
        {
            // The handler is subscribed first, and the current state is then recorded once without
            // being awaited.
            Connectivity.ConnectivityChanged += async (sender, e) => await RecordNetworkStatus(e.NetworkAccess, e.ConnectionProfiles);

            RecordNetworkStatus(Connectivity.NetworkAccess, Connectivity.ConnectionProfiles).RunAndIgnoreResult();
        }


        /// <summary>
        /// Builds a description and returns whether Internet access is reported. For example,
        /// profiles [WiFi] with access Internet and a successful probe log Info "Valid network
        /// connection|Connected to WiFi| Able to access third party site" and return true.
        /// </summary>
        async Task<bool> RecordNetworkStatus(NetworkAccess access, IEnumerable<ConnectionProfile> connectionProfiles)
        {
            var message = "Connected to ";
            bool internetAccess = false;
            if (connectionProfiles != null && connectionProfiles.Count() > 0)
            {
                var first = connectionProfiles.First();
                // If every profile equals the first, its name is written once; otherwise each
                // profile is written followed by "|".
                if (connectionProfiles.All(t => t == first))
                {
                    message += first.ToString();
                }
                else
                {
                    foreach (var prof in connectionProfiles)
                    {
                        message += prof.ToString() + "|";
                    }
                }
                // The third-party reachability probe runs only when a WiFi profile is present; any
                // other set of profiles skips it.
                if (connectionProfiles.Any(conn => conn == ConnectionProfile.WiFi))
                {
                    if (await m_aggregator.CheckInternetAccess())
                    {
                        message += $"| Able to access third party site";
                    }
                    else
                    {
                        message += $"| NOT able to access third party site!";
                    }
                }
                else
                {
                    message += $"| Skipping check for access to third party site";
                }
            }
            else if (access == NetworkAccess.Unknown)
            {
                message += "Unknown network type";
            }
            else
            {
                // Replaces the whole message, which drops the "Connected to " prefix.
                message = "No network connections";
                internetAccess = false;
            }

            // The return value and log level depend only on access being Internet, not on the WiFi
            // probe or the profile list.
            if (access == NetworkAccess.Internet)
            {
                RootWorkItem.Services.Get<ILogService>().Application.Info(ConnectivitySource, "Valid network connection|" + message);
                internetAccess = true;
            }
            else
            {
                RootWorkItem.Services.Get<ILogService>().Application.Warning(ConnectivitySource, "No Internet connection|" + message);
                internetAccess = false;
            }

            return internetAccess;
        }
    }
}
