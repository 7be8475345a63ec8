/*
 * Drives the home screen: it mirrors counts from a shared data aggregator into five ActionItem
 * tiles, shows the active user's account choices, and opens the view that matches a picked tile.
 * The constructor sets things up in order: collection subscription, view lookup, initial LoadData,
 * a one-second clock loop, user-change reload, tile filtering, vehicle fetch, the refresh task,
 * per-list Updated handlers, and a location-permission request. GPS state combines the location
 * service's Enabled flag with a cached permission result that RequestLocationServices refreshes.
 */
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using ILogService = Zalretor.Chauffeur.Interfaces.ILogService;
using Constants = Zalretor.Chauffeur.Constants.Constants;
using System.Threading.Tasks;
using System.Diagnostics;

namespace Zalretor.Chauffeur.ViewModels
{
    class HomePageViewModel : RefreshableViewModelBase
    {
        /// <summary>
        /// Shared service from the root work item; it supplies every list, count and account change
        /// this view model shows.
        /// </summary>
        private DataAggregatorService m_aggregator;
        private IPassengerCommunicationService m_commService;
        private string LogisticsPhoneNumber = "877-555-0100";
        private string LogisticsTeamName = "Logistics";
        private string Chat_Message = "Vendor Mobile App Chat Request";
        /// <summary>
        /// Nine positional placeholders filled by ChatClicked, so the argument order there must
        /// match this string.
        /// </summary>
        private string Chat_URL = "https://chat.example/ClientWebNew/chat/chat.html?AssociateName={0}&Email={1}&AccountNum={2}&Phone={3}&Message={4}&CustomKey=CustomKey&VendorName={5}&AccountName={6}&TeamName={7}&TeamPhone={8}";

        private AccountInfo[] m_accountList;
        private AccountInfo m_selectedAccount;
        private bool m_selectAccountVisible;
        /// <summary>
        /// Set while a permission check is running so RequestLocationServices cannot start a second
        /// prompt on top of it.
        /// </summary>
        private bool m_requestingLocationServices;
        private bool m_allowChangeAccount;
        /// <summary>
        /// Cached result of HasLocationPermission, written only by UpdateLocationService; it stays
        /// false until the first check finishes.
        /// </summary>
        private bool isLocationPermissionOn;
        private bool m_settingVehicle;
        private Controls.ActionItem[] m_actionItemList;

        /// <summary>
        /// The tiles are fixed instances: ActionOptionSelected matches the tapped object by
        /// reference, so replacing one would break navigation to its view.
        /// </summary>
        private Controls.ActionItem m_immediateActions = new Controls.ActionItem() { Name = "Immediate Actions" };
        private Controls.ActionItem m_currentReservations = new Controls.ActionItem() { Name = "Current Reservations" };
        private Controls.ActionItem m_marketReservations = new Controls.ActionItem() { Name = "Market Reservations" };
        private Controls.ActionItem m_userMessages = new Controls.ActionItem() { Name = "Messages" };
        private Controls.ActionItem m_documents = new Controls.ActionItem() { Name = "Upload Documents", DisplayNameFormat = "{1}" };

        
        #region Constructor / Destructor
        public HomePageViewModel()
        {
            // Any exception during setup is only written to the console, and the steps after the
            // failing one are skipped.
            try
            {
                
                
                //	get a data aggregator-service from IWorkItem and attach an event-handler
                m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
                // Keeps the current-reservations tile counts and the per-item Viewed subscriptions
                // in step with the collection.
                m_aggregator.CurrentReservations.CollectionChanged += CurrentReservations_CollectionChanged;

                //	get the View
                View = NavigationService.GetRegisteredView<HomePageViewModel>(this);
                
                //  get communication service
                m_commService = RootWorkItem.Services.Get<IPassengerCommunicationService>();

                LoadData();
                #pragma warning disable CS4014
                Task.Run(() => ClockTimerProc());

                #region Add Subscribers
                // Subscribe to the change method.
                ApplicationContext.UserChanged += (s, e) =>
                {
                    // Reload resets tiles and account state only when a user is active.
                    Reload();
                };
                #endregion

                UpdateAvailableActionButtons();
                #pragma warning disable CS4014
                // Fetches the allowed vehicle list in the background; GetVehicleInformation skips
                // the call if a list is already present.
                Task.Run(async () => await GetVehicleInformation());
                #region Refresh Task

                // Starts all list updates at once and adds market reservations only for vendor
                // contacts; IsRefreshing stays true until every task has ended.
                RefreshTask = () =>
                {
                    IsRefreshing = true;

                    var tasks = new List<Task>()
                    {
                        m_aggregator.RefreshCurrentReservations(false),
                        m_aggregator.ImmediateActions.Update(true),
                        m_aggregator.UserMessages.Update(true),
                        m_aggregator.ExpiredDocuments.Update(false),
                        m_aggregator.VendorDocumentTypes.Update(true),
                        m_aggregator.AccountDrivers.Update(true),
                    };

                    if (ApplicationContext.ActiveUser?.IsVendorContact ?? false)
                    {
                        tasks.Add(m_aggregator.MarketReservations.Update(true));
                    }

                    // ContinueWhenAll runs its continuation even when some tasks fault, so
                    // IsRefreshing is cleared and LoadData runs after failed updates too.
                    return Task.Factory.ContinueWhenAll(tasks.ToArray(), t =>
                    {
                        IsRefreshing = false;
                        LoadData();
                    });
                };

                #endregion

                #region Subscribe to Data updates

                // Besides the counts, this rebuilds Actions so the market tile follows the current
                // user's vendor-contact flag.
                m_aggregator.MarketReservations.Updated += (sender, dt) =>
                {
                    m_marketReservations.Update(m_aggregator.MarketReservations.GetCounts());
                    UpdateAvailableActionButtons();
                };

                m_aggregator.ImmediateActions.Updated += (newsender, dt) =>
                {
                    m_immediateActions.Update(m_aggregator.ImmediateActions.GetCounts());
                };
                
                m_aggregator.UserMessages.Updated += (newsender, dt) =>
                {
                    m_userMessages.Update(m_aggregator.UserMessages.GetCounts());
                };

                m_aggregator.ExpiredDocuments.Updated += (sender, dt) =>
                {
                    m_documents.Update(m_aggregator.ExpiredDocuments.GetCounts());
                    // The warning banner reads the same counts, so it is re-evaluated whenever the
                    // list updates.
                    RaisePropertyChanged(nameof(ShowExpiredDocumentWarning));
                };

                m_aggregator.DataCleared += (sender, e) =>
                {
                    // When the aggregator clears its data, the base-class refresh command is run
                    // to load it again.
                    RefreshCommand.Execute(null);
                };

                #endregion

                // Requested last so all handlers are wired before the permission prompt can
                // appear.
                RequestLocationServices();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }


        #endregion

        #region Properties/Commands

        /// <summary>
        /// Recomputes the tile counts on every collection change, then subscribes to items that
        /// were added and unsubscribes from items that were removed; other actions change no
        /// subscriptions.
        /// </summary>
        private void CurrentReservations_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            var counts = m_aggregator.GetCurrentReservationsCounts();

            // Null counts or a null collection are logged as 0.
            LogService?.Application?.Debug("HomePageViewModel", $"Current Res Count {counts?.TotalItems ?? 0}, " +
                                                                $"Unfiltered: {m_aggregator.CurrentReservations?.Count ?? 0}");

            m_currentReservations.NewCount = m_aggregator.GetCurrentReservationsCounts().NewItems;
            m_currentReservations.TotalCount = m_aggregator.GetCurrentReservationsCounts().TotalItems;
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (Entities.CurrentReservationComposite item in e.NewItems)
                    {
                        item.PropertyChanged += OnCurrentReservationChanged;
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    foreach (Entities.CurrentReservationComposite item in e.OldItems)
                    {
                        item.PropertyChanged -= OnCurrentReservationChanged;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only a change to Viewed changes the new-item count; the total stays as it is.
        /// </summary>
        private void OnCurrentReservationChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Viewed")
            {
                m_currentReservations.NewCount = m_aggregator.GetCurrentReservationsCounts().NewItems;
            }
        }

        /// <summary>
        /// Each get returns a new Command; toggling goes through the GPS_Enabled setter, which
        /// either switches the service or asks for permission.
        /// </summary>
        public ICommand GPS_ToggleClicked
        {
            get
            {
                return new Command(() =>
                {
                    GPS_Enabled = !GPS_Enabled;
                });
            }
        }

        public ICommand MenuClicked
        {
            get
            {
                return new Command(() =>
                {
                    // Sets IsPresented on the registered HomeWrapView instance.
                    NavigationService.GetView<HomeWrapView>().IsPresented = true;
                });
            }
        }

        public ICommand NextActionDetailsClicked
        {
            get
            {
                return new Command(() =>
                {
                });
            }
        }

        public ICommand AccountClicked
        {
            get
            {
                return new Command(() =>
                {
                    AccountListIsVisible = true;
                });
            }
        }

        public ICommand OnAcceptAccountClicked
        {
            get
            {
                // The parameter is cast with as, so a value that is not an AccountInfo reaches
                // SetAccountUser as null.
                return new Command(async (o) =>
                {
                    var account = o as AccountInfo;
                    await m_aggregator.SetAccountUser(account);
                    // The filtered vehicle list is emptied after the account changes;
                    // VehiclePlateClicked reads it to preselect a vehicle.
                    ApplicationContext.FilteredUserVendorVehicleList.Clear();
                    AccountListIsVisible = false;
                });
            }
        }

        public ICommand OnCancelAccountClicked
        {
            get
            {
                return new Command(() =>
                {
                    AccountListIsVisible = false;
                });
            }
        }

        public ICommand CallLogisticsClicked
        {
            get
            {
                return new Command(() =>
                {
                    // Does nothing if the service is missing or reports that the device cannot
                    // place calls.
                    if (m_commService != null && m_commService.CanMakePhoneCall)
                    {
                        m_commService.OpenPhoneDialer(this.LogisticsPhoneNumber);
                    }
                });
            }
        }

        public ICommand ChatClicked
        {
            get
            {
                return new Command(() =>
                {
                    var aUser = ApplicationContext.ActiveUser;
                    if (aUser != null)
                    {
                        // Each value is URL-escaped and a null becomes an empty string; with no
                        // active user no browser is opened.
                        string url = string.Format(Chat_URL,
                            Uri.EscapeDataString(aUser.DisplayName ?? string.Empty),
                            Uri.EscapeDataString(aUser.Email ?? string.Empty),
                            Uri.EscapeDataString(m_selectedAccount?.AccountNumber ?? string.Empty),
                            Uri.EscapeDataString(aUser.Phone ?? string.Empty),
                            Uri.EscapeDataString(Chat_Message ?? string.Empty),
                            Uri.EscapeDataString(m_selectedAccount?.AccountName ?? string.Empty),
                            string.Empty,
                            Uri.EscapeDataString(LogisticsTeamName ?? string.Empty),
                            Uri.EscapeDataString(LogisticsPhoneNumber ?? string.Empty)
                            );

                        // OpenAsync is not awaited, so the command returns before the browser
                        // opens.
                        Microsoft.Maui.ApplicationModel.Browser.Default.OpenAsync(new Uri(url));
                    }
                    
                });
            }
        }

        /// <summary>
        /// Tiles are compared by reference against the five fields; any other object leaves the
        /// command doing nothing.
        /// </summary>
        public ICommand ActionOptionSelected { get { return new Command((o) =>
        {
            if (o == m_immediateActions)
            {
                NavigationService.NavigateForward<ImmediateActionsView>(true);
            }
            else if (o == m_currentReservations)
            {
                NavigationService.NavigateForward<CurrentReservationsView>(true);
            }
            else if(o == m_marketReservations)
            {
                NavigationService.NavigateForward<MarketReservationsView>(true);
            }
            else if (o == m_userMessages)
            {
                NavigationService.NavigateForward<MessagesView>(true);
            }
            else if (o == m_documents)
            {
                NavigationService.NavigateForward<UploadDocumentsView>(true);
            }
        }); } }

        /// <summary>
        /// The lifted comparison is false when the counts are null, so the warning shows only when
        /// NewItems is known and positive, e.g. NewItems 2 gives true and 0 gives false.
        /// </summary>
        public bool ShowExpiredDocumentWarning => m_aggregator.ExpiredDocuments?.GetCounts()?.NewItems > 0;

        #endregion

        #region Internal Methods

        /// <summary>
        /// Without an active user nothing changes; otherwise it clears the vehicle name, zeroes
        /// every tile, and drops the account before LoadData fills it again from
        /// ApplicationContext.
        /// </summary>
        public void Reload()
        {

            if (ApplicationContext.ActiveUser != null)
            {
                ApplicationContext.SelectedVehicleName = null;

                m_immediateActions.Reset();
                m_currentReservations.Reset();
                m_marketReservations.Reset();
                m_userMessages.Reset();
                m_documents.Reset();

                m_selectedAccount = null;
                RaisePropertyChanged(() => this.CurrentAccountName);
                AllowChangeSelectedAccount = false;
                LoadData();
            }
        }

        /// <summary>
        /// Copies account state from ApplicationContext synchronously; IsBusy is set and cleared
        /// within the same call.
        /// </summary>
        private void LoadData()
        {
            IsBusy = true;

            #region Load Data

            List<Task> tasks = new List<Task>();

            m_selectedAccount = ApplicationContext.SelectedAccount;
            RaisePropertyChanged(() => this.CurrentAccountName);

            // Accounts are sorted by AccountName; with no active user the list becomes null.
            AccountList = ApplicationContext.ActiveUser?.AssociatedUsers.OrderBy(acct => acct.AccountName).ToArray();

            // Switching is offered only with two or more accounts: one account gives false, and so
            // does a null list.
            AllowChangeSelectedAccount = AccountList != null && AccountList.Length > 1;

            IsBusy = false;

            #endregion
        }

        #region Misc Monitors
        public Controls.ActionItem[] Actions
        {
            get { return m_actionItemList; }
            private set
            {
                m_actionItemList = value;
                RaisePropertyChanged(nameof(Actions));
            }
        }

        public bool CanMakePhoneCall
        {
            get { return m_commService != null && m_commService.CanMakePhoneCall; }
        }

        /// <summary>
        /// Reads as on only when a location service exists, it is enabled, and the cached
        /// permission is granted.
        /// </summary>
        public bool GPS_Enabled
        {
            get { return LocationService != null && LocationService.Enabled && isLocationPermissionOn; }
            set
            {
                // With permission the service is switched directly; without it, turning on starts
                // a permission request and turning off leaves the service as it is.
                if (LocationService != null && isLocationPermissionOn)
                {
                    LocationService.Enabled = value;
                }
                else if (LocationService != null && value && !isLocationPermissionOn)
                {
                    RequestLocationServices();
                }

                // Reads the getter after the change, so it logs the resulting state, which stays
                // false while a permission request is still pending.
                LogService.Application.Info("HomePage GPS_Toggle:", GPS_Enabled.ToString());
                RaisePropertyChanged(nameof(GPS_Enabled));
                RaisePropertyChanged(() => this.GPS_Disabled);
            }
        }

        public bool GPS_Disabled => !GPS_Enabled;

        /// <summary>
        /// Name of the selected account, if applicable
        /// </summary>
        public string CurrentAccountName
        {
            get { return m_selectedAccount?.AccountName; }
        }

        public AccountInfo[] AccountList
        {
            get { return m_accountList; }
            private set
            {
                m_accountList = value;
                RaisePropertyChanged(nameof(AccountList));
            }
        }

        /// <summary>
        /// Raises a change only when the value actually differs.
        /// </summary>
        public bool AllowChangeSelectedAccount
        {
            get { return m_allowChangeAccount; }
            set
            {
                if (m_allowChangeAccount != value)
                {
                    m_allowChangeAccount = value;
                    RaisePropertyChanged(nameof(AllowChangeSelectedAccount));
                }
            }
        }

        public bool AccountListIsVisible
        {
            get { return m_selectAccountVisible; }
            set
            {
                if (m_selectAccountVisible != value)
                {
                    m_selectAccountVisible = value;
                    RaisePropertyChanged(nameof(AccountListIsVisible));
                }
            }
        }
        #endregion

        #region Time Display

        public DateTime CurrentTime
        {
            // Read from the clock on every get; ClockTimerProc raises the change once per second
            // so bindings update.
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Runs for the life of the process, re-raising the time and both GPS properties each
        /// second so the indicator picks up Enabled changes made elsewhere.
        /// </summary>
        private async Task ClockTimerProc()
        {
            do
            {
                await Task.Delay(1000);
                RaisePropertyChanged(() => this.CurrentTime);
                RaisePropertyChanged(() => this.GPS_Enabled);
                RaisePropertyChanged(() => this.GPS_Disabled);
            } while (true);
        }
        #endregion

        #region Permission Handlers
        /// <summary>
        /// The flag blocks overlapping requests; the prompt and the service update run on the main
        /// thread because MAUI permission requests must start there.
        /// </summary>
        private void RequestLocationServices()
        {
            if (!m_requestingLocationServices)
            {
                m_requestingLocationServices = true;
                Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await HomePageViewModel.CheckLocationPermission();
                    await UpdateLocationService();
                    m_requestingLocationServices = false;
                });
            }
        }
        /// <summary>
        /// Refreshes the cached permission and enables the service and device tracking only when
        /// permission is granted; it never turns them off.
        /// </summary>
        private async Task UpdateLocationService()
        {
            isLocationPermissionOn = await HasLocationPermission();
            if (isLocationPermissionOn && LocationService != null)
            {
                LocationService.Enabled = true;
                LocationService.DeviceLocationServiceEnabled = true;
            }
        }

        /// <summary>
        /// If neither permission is granted, shows the rationale alert when the platform asks for
        /// one, waits for it to close, then requests LocationAlways.
        /// </summary>
        public static async Task CheckLocationPermission()
        {
            if (!await HasLocationPermission())
            {
                if (Microsoft.Maui.ApplicationModel.Permissions.ShouldShowRationale<Microsoft.Maui.ApplicationModel.Permissions.LocationAlways>())
                {
                    await Microsoft.Maui.Controls.Application.Current?.MainPage?.DisplayAlert(
                        "Location Permission",
                        "To provide Zalretor GPS tracking data, " +
                        "Location permission is required. Please push “Open Settings” below, " +
                        "enter into “Permissions”, and then enable the “Allow all the time” setting.",
                        "Open Settings");
                }
                await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.LocationAlways>();
            }
        }
        /// <summary>
        /// Either an always or a when-in-use grant counts as permission.
        /// </summary>
        public static async Task<bool> HasLocationPermission()
        {
            if ((await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.LocationAlways>()) == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                return true;

            if ((await Microsoft.Maui.ApplicationModel.Permissions.CheckStatusAsync<Microsoft.Maui.ApplicationModel.Permissions.LocationWhenInUse>()) == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                return true;

            return false;
        }
        #region Config Menu

        /// <summary>
        /// Starts from all five tiles: market reservations are dropped for an active user who is
        /// not a vendor contact, and both reservation tiles are dropped unless the app type is
        /// iChauffer. For example, a vendor contact under another app type sees Market
        /// Reservations, Messages and Upload Documents.
        /// </summary>
        private void UpdateAvailableActionButtons()
        {
            List<Controls.ActionItem> actionItemsList = new List<Controls.ActionItem>() { m_immediateActions, m_currentReservations, m_marketReservations, m_userMessages, m_documents };
            if (ApplicationContext.ActiveUser != null && !ApplicationContext.ActiveUser.IsVendorContact)
            {
                actionItemsList.Remove(m_marketReservations);
            }
            if (ApplicationContext.CurrentAppType != AppType.iChauffer)
            {
                actionItemsList.Remove(m_immediateActions);
                actionItemsList.Remove(m_currentReservations);
            }
            Actions = actionItemsList.ToArray();
        }
        #endregion
        #endregion


        #endregion

        public ICommand VehiclePlateClicked
        {
            get
            {
                return new Command(async () =>
                {
                    if (ApplicationContext.FilteredUserVendorVehicleList != null)
                    {
                        // Preselects the vehicle marked VehicleSelected; a null flag counts as not
                        // selected.
                        var viewmodel = NavigationService.GetViewModel<VehiclePlateViewModel>();
                        viewmodel.SelectedVehicle = ApplicationContext.FilteredUserVendorVehicleList?.FirstOrDefault(uv => uv.VehicleSelected.GetValueOrDefault());
                    }


                    // The vehicle modal opens only when the active user's TrackingDriverID is not
                    // "0".
                    if (ApplicationContext.ActiveUser.TrackingDriverID != "0")
                    {
                        await NavigationService.ShowModal<VehiclePlateView>(true);

                    }
                });
            }
        }

        private async Task GetVehicleInformation()
        {

            // Fetches only when the list is null or empty, so an existing list is kept.
            if (ApplicationContext.AllowedVehicleList == null || ApplicationContext.AllowedVehicleList?.Count == 0 )
            {
                
                ApplicationContext.AllowedVehicleList =  await m_aggregator.GetAllowedVehicles();    
            }    
        }
    }
}
