/*
 * Backs the detail screen for one current reservation and keeps its bound properties in step with
 * a CurrentReservationComposite. SetReservation moves the event subscriptions to the new
 * composite. The Composite setter then initializes the ReservationStateHandler and restarts a
 * background loop that re-checks the time-based flags every five seconds. Pull-to-refresh and the
 * composite's Updated event both end in RefreshDisplayDetails, which re-raises computed properties
 * and recomputes the OnLocation and contact-passenger flags. Commands open popups and pick lists,
 * fetch masked phone numbers cached as JSON in AppSettings, and open maps or the name board.
 * GetLocationInfo and GetTripNotes show an input panel and await an event that the accept and
 * cancel commands set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Constants;
using System.Windows.Input;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.Views;
using Zalretor.Chauffeur.Interfaces;
using Newtonsoft.Json;
using Zalretor.Chauffeur.Entities.API;
using System.Collections.ObjectModel;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// Inherits RefreshTask and IsRefreshing from RefreshableViewModelBase. The constructor assigns
    /// RefreshTask, and the refresh paths and the driver and give-back commands toggle
    /// IsRefreshing.
    /// </summary>
    internal class CurrentReservationDetailViewModel : RefreshableViewModelBase
    {
        /// <summary>
        /// Minutes before SpotTime at which OnLocation and contact-passenger become available and
        /// driver editing closes. For a 14:00 spot time, OnLocation can be enabled from 13:30 and
        /// AllowEditDriver is true only before 13:30.
        /// </summary>
        private const int enableOnLocationWindowTime = 30;
        /// <summary>
        /// Minutes after TripEndTimeUTC during which the passenger can still be contacted. It is
        /// also added to the masked-number session lifetime in OnContactPassengerClicked.
        /// </summary>
        private const int enableContactPaxMinutesAfterTripEnd = 60;
        private const string businessLevel = "2";
        private const bool callPassenger = true;
        /// <summary>
        /// Masked-number session for the current reservation, set by OnContactPassengerClicked and
        /// read by CallPassenger and TextPassenger to choose which number to dial or text.
        /// </summary>
        private MaskedPhoneNumberInfo m_maskedPhoneInfo;
        /// <summary>
        /// Owns state transitions for the composite. Its StateChanged event is copied back onto the
        /// composite and sent to the data aggregator.
        /// </summary>
        private ReservationStateHandler m_stateHandler;
        private bool m_inputVisible;
        private bool m_showMovedPopup;
        private bool m_showNoContactPopup;
        private bool m_showContactCustomerPopup;
        private string m_inputHeader;
        private string m_inputPlaceholder;
        private string m_input;
        private CurrentReservationComposite m_composite;
        private bool m_onLocationEnabled;
        private bool m_isContactPassengerVisible;
        private bool m_isNoteRequired;
        /// <summary>
        /// Handle of the running SpotTimeCheckProc loop. The Composite setter waits on it before
        /// starting a new loop, so only one loop is left running after each switch.
        /// </summary>
        private Task m_spotTimeTask;
        /// <summary>
        /// Set by the Composite setter to make the current SpotTimeCheckProc loop exit at its next
        /// condition check. SpotTimeCheckProc clears it again when it starts.
        /// </summary>
        private bool m_stopSpotTimeProc;
        private bool m_showDriverList;
        private string m_formattedAuthorizedWaitTime;
        private IDeviceOrientationService m_deviceOrientationService;
        private readonly IMapNavigationProvider m_navApp;
        private bool m_giveBackReasonListIsVisible;
        /// <summary>
        /// Backing list shared by the driver picker and the give-back reason picker. Whichever
        /// command ran last decides its contents.
        /// </summary>
        private List<ItemList> m_items;
        private IPassengerCommunicationService m_commService;

        /// <summary>
        /// Awaitable auto-reset event. Each Set releases exactly one pending waiter in FIFO order.
        /// If nobody is waiting, Set leaves a single signal that the next WaitAsync consumes at
        /// once. Repeated Sets with no waiters collapse into one signal.
        /// </summary>
        public class AsyncAutoResetEvent
        {
            /// <summary>
            /// Shared, already-completed task returned when a signal is waiting, so no new
            /// TaskCompletionSource is allocated.
            /// </summary>
            private static readonly Task s_completed = Task.FromResult(true);
            private readonly Queue<TaskCompletionSource<bool>> m_waits = new Queue<TaskCompletionSource<bool>>();
            private bool m_signaled;

            public Task WaitAsync()
            {
                lock (m_waits)
                {
                    // Consuming the stored signal here gives the auto-reset behaviour: one Set
                    // satisfies only one WaitAsync.
                    if (m_signaled)
                    {
                        m_signaled = false;
                        return s_completed;
                    }
                    else
                    {
                        var tcs = new TaskCompletionSource<bool>();
                        m_waits.Enqueue(tcs);
                        return tcs.Task;
                    }
                }
            }

            public void Set()
            {
                // The waiter is taken under the lock but completed after it is released.
                // Continuations of SetResult may run synchronously and must not run while the
                // queue lock is held.
                TaskCompletionSource<bool> toRelease = null;

                lock (m_waits)
                {
                    if (m_waits.Count > 0)
                        toRelease = m_waits.Dequeue();
                    else if (!m_signaled)
                        m_signaled = true;
                }

                if (toRelease != null)
                    toRelease.SetResult(true);
            }
        }

        public List<StopViewModel> Stops { get; set; }
        public DataAggregatorService DataAggregator { get; private set; }
        /// <summary>
        /// Pairs GetLocationInfo and GetTripNotes with the OnAcceptInputClicked and
        /// OnCancelInputClicked commands. Those commands write m_input and then Set this event.
        /// </summary>
        private AsyncAutoResetEvent m_inputEvent = new AsyncAutoResetEvent();

        /// <summary>
        /// Resolves the data aggregator, the communication service and the map navigation provider
        /// from the IoC container. The communication service is fetched with Get rather than
        /// GetOrCreate, and several members check it for null before use.
        /// </summary>
        public CurrentReservationDetailViewModel()
        {
            Stops = new List<StopViewModel>();
            m_stateHandler = new ReservationStateHandler();
            m_stateHandler.StateChanged += OnStateHandler_StateChanged;
            DataAggregator = OpenNETCF.IoC.RootWorkItem.Services.GetOrCreate<DataAggregatorService>();
            m_commService = OpenNETCF.IoC.RootWorkItem.Services.Get<IPassengerCommunicationService>();
            m_navApp = OpenNETCF.IoC.RootWorkItem.Items.GetFirstOrCreate<IMapNavigationProvider>();
            View = OpenNETCF.MVVM.NavigationService.GetRegisteredView(this);
            // With no composite, the refresh completes at once and IsRefreshing is left unchanged.
            // Otherwise the summary is sent to the aggregator together with RefreshDisplayDetails
            // as a callback, and that callback clears IsRefreshing.
            RefreshTask = () =>
                {
                    if (Composite != null)
                    {
                        IsRefreshing = true;
                        return DataAggregator.RefreshAndGetCurrentReservationDetails(Composite.GetSummary(), () => RefreshDisplayDetails());
                    }
                    return Task.FromResult(0);
                };
        }

        /// <summary>
        /// Copies the handler's four timestamps onto the composite before calling
        /// ChangeCurrentReservationState. The composite's own CurrentState is updated only after
        /// that call, so the aggregator receives the new state as an argument while the composite
        /// still holds the previous one.
        /// </summary>
        private void OnStateHandler_StateChanged(object sender, EventArgs e)
        {
            Composite.StartedTime = m_stateHandler.StartedTime;
            Composite.OnLocationTime = m_stateHandler.OnLocationTime;
            Composite.POBTime = m_stateHandler.POBTime;
            Composite.DroppedTime = m_stateHandler.DroppedTime;
            DataAggregator.ChangeCurrentReservationState(Composite, m_stateHandler.CurrentState, m_stateHandler.StateData, m_stateHandler.AddressBookID);
            Composite.CurrentState = m_stateHandler.CurrentState;
            if (Composite != null && LogService != null && LogService.Application != null)
            {
                LogService.Application.Info("CurrentReservationDetailViewModel", $"Res {Composite.ReservationNumber} - user updated state to {Composite.CurrentState}");
            }
            RaisePropertyChanged("AllowFindPassenger");
        }

        /// <summary>
        /// Unsubscribes from the previous composite so its later changes no longer reach this view
        /// model. Marks the new one as viewed and raises its derived properties before subscribing.
        /// Assigning Composite also reinitializes the state handler and restarts the spot-time
        /// loop.
        /// </summary>
        public void SetReservation(CurrentReservationComposite composite)
        {
            if (Composite != null)
            {
                Composite.PropertyChanged -= Composite_PropertyChanged;
                Composite.Updated -= Composite_Updated;
            }
            Composite = composite;
            if (Composite != null)
            {
                Composite.Viewed = true;
                UpdateViewModelProperties();
                Composite.PropertyChanged += Composite_PropertyChanged;
                Composite.Updated += Composite_Updated;
            }
        }

        /// <summary>
        /// Raises change notifications for every computed property that reads Composite, and
        /// rebuilds the Stops wrappers from Composite.Stops. Stops is a plain List, so the explicit
        /// "Stops" notification is what makes bindings re-read it. Expects Composite to be
        /// non-null.
        /// </summary>
        private void UpdateViewModelProperties()
        {
            RaisePropertyChanged("DriverInstructions");
            RaisePropertyChanged("ShowPrice");
            RaisePropertyChanged("HasGreeterInfo");
            RaisePropertyChanged("IsGiveBackEnabled");
            RaisePropertyChanged("ShowPassengerEnroute");
            RaisePropertyChanged("IsPOBEstimatedArrival");
            RaisePropertyChanged("IsCarNotUsed");
            RaisePropertyChanged("HasDriverInfo");
            RaisePropertyChanged("HasGreeterInfo");
            RaisePropertyChanged("AllowFindPassenger");
            RaisePropertyChanged("AllowEditDriver");
            RaisePropertyChanged("AllowEditVendorVehicle");
            RaisePropertyChanged("VehicleYearMakeModelPlate");
            Stops.Clear();
            if (Composite.Stops != null)
            {
                foreach (var stop in Composite.Stops)
                {
                    Stops.Add(new StopViewModel(stop));
                }
            }
            RaisePropertyChanged("Stops");
            // Cleared first so that a null wait time, or one equal to the invalid value "0", shows
            // nothing. Any other value, such as "15", is formatted through
            // StringConstants.AuthorizedWaitTimeInMinutes.
            FormattedAuthorizedWaitTime = string.Empty;
            if (Composite?.AuthorizedWaitTime != null)
            {
                if (Composite?.AuthorizedWaitTime != invalid)
                {
                    FormattedAuthorizedWaitTime = string.Format(StringConstants.AuthorizedWaitTimeInMinutes, Composite.AuthorizedWaitTime);
                }
            }
        }

        /// <summary>
        /// Pushes composite updates to the screen with ignoreError set, so the network-error alert
        /// and the back navigation happen only on the refresh-callback path.
        /// </summary>
        private void Composite_Updated(object sender, EventArgs e)
        {
            RefreshDisplayDetails(true);
        }

        /// <summary>
        /// Re-raises all display properties, recomputes the time-based flags and clears
        /// IsRefreshing. Unless ignoreError is set, a missing pickup description is treated as a
        /// failed load. The alert is then awaited synchronously with Wait, and after it the app
        /// navigates back on the main thread.
        /// </summary>
        private void RefreshDisplayDetails(bool ignoreError = false)
        {
            UpdateViewModelProperties();
            RaisePropertyChanged("Composite");
            UpdateOnLocationEnabled();
            UpdateIsContactPassengerVisible();
            IsRefreshing = false;
            if (!ignoreError)
            {
                if (Composite?.PickupStop?.Description == null)
                {
                    OpenNETCF.MVVM.NavigationService.DisplayAlert("Network Error", "Unable to show Reservation Details. Check your network and try again.", "Ok").Wait();
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        OpenNETCF.MVVM.NavigationService.NavigateBack(false);
                    });
                }
            }
        }

        /// <summary>
        /// Only DriverInstructions is forwarded, because the composite value is transformed for
        /// display (its &lt;br/&gt; tags become line breaks).
        /// </summary>
        private void Composite_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DriverInstructions")
                RaisePropertyChanged(() => DriverInstructions);
        }

        /// <summary>
        /// Polls while the reservation is still before pickup (Unavailable or EnRoute) and the car
        /// is in use. This is needed because OnLocationEnabled, AllowEditDriver and
        /// AllowEditVendorVehicle depend on the clock, not only on property changes. The stop flag
        /// is reset on entry so a loop started after a stop can run.
        /// </summary>
        private async Task SpotTimeCheckProc()
        {
            m_stopSpotTimeProc = false;
            while (Composite != null && !m_stopSpotTimeProc
                && !Composite.IsCarNotUsed
                && (Composite.CurrentState == ReservationState.Unavailable || Composite.CurrentState == ReservationState.EnRoute))
            {
                UpdateOnLocationEnabled();
                RaisePropertyChanged("AllowEditDriver");
                RaisePropertyChanged("AllowEditVendorVehicle");
                // The flag and the loop conditions are checked only between delays. Time-based
                // flags can therefore lag by up to five seconds, and a stop request can take that
                // long to be honoured.
                await Task.Delay(5000);
            }
        }

        /// <summary>
        /// True only for an assigned, in-use reservation with a real SpotTime, still before pickup,
        /// once the 30-minute window has opened. For example, with a spot time of 14:00 it becomes
        /// true at 13:30 for state EnRoute and stays false for state Completed.
        /// </summary>
        private void UpdateOnLocationEnabled()
        {
            OnLocationEnabled = Composite != null && Composite.IsAssigned && !Composite.IsCarNotUsed && Composite.SpotTime > DateTime.MinValue
                && DateTime.Now > Composite.SpotTime.AddMinutes(-enableOnLocationWindowTime)
                && (Composite.CurrentState == ReservationState.Unavailable || Composite.CurrentState == ReservationState.EnRoute);
        }

        public bool OnLocationEnabled
        {
            get { return m_onLocationEnabled; }
            set
            {
                m_onLocationEnabled = value;
                RaisePropertyChanged("OnLocationEnabled");
            }
        }

        /// <summary>
        /// Requires a give-back reservation that is not a greeter job, and an active user who is a
        /// vendor contact. A null composite or a missing user gives false.
        /// </summary>
        public bool IsGiveBackEnabled
        {
            get
            {
                return Composite != null && Composite.IsGiveBack && !Composite.IsGreeter
                    && ApplicationContext.ActiveUser != null && ApplicationContext.ActiveUser.IsVendorContact;
            }
        }

        public bool IsCarNotUsed
        {
            get { return Composite != null && Composite.IsCarNotUsed; }
        }

        public bool ShowPassengerEnroute
        {
            get { return Composite != null && Composite.ShowPassengerEnroute; }
        }

        public bool IsPOBEstimatedArrival
        {
            get { return Composite != null && Composite.IsPOBEstimatedArrival; }
        }

        public bool AllowFindPassenger
        {
            get { return false; }
        }

        public List<ItemList> ItemList
        {
            get { return m_items; }
            set
            {
                m_items = value;
                RaisePropertyChanged("ItemList");
            }
        }

        public bool GiveBackReasonListIsVisible
        {
            get { return m_giveBackReasonListIsVisible; }
            private set
            {
                m_giveBackReasonListIsVisible = value;
                RaisePropertyChanged("GiveBackReasonListIsVisible");
            }
        }

        public bool DriverListIsVisible
        {
            get { return m_showDriverList; }
            set
            {
                m_showDriverList = value;
                RaisePropertyChanged("DriverListIsVisible");
            }
        }

        public string FormattedAuthorizedWaitTime
        {
            get { return m_formattedAuthorizedWaitTime; }
            set
            {
                m_formattedAuthorizedWaitTime = value;
                RaisePropertyChanged("FormattedAuthorizedWaitTime");
            }
        }

        /// <summary>
        /// Prefers the vendor vehicle whose secure ID matches the composite's, showing its item
        /// name and plate. Otherwise it falls back to the composite's make/model and licence plate.
        /// With no composite the result is a single space.
        /// </summary>
        public string VehicleYearMakeModelPlate
        {
            get
            {
                if (Composite?.VendorVehicleSecureID != null)
                {
                    if (Composite?.VendorVehicleCollection?.Count > 0)
                    {
                        var actualVehicle = Composite?.VendorVehicleCollection?.FirstOrDefault(v => v.VendorVehicleSecureID == Composite.VendorVehicleSecureID);
                        if (actualVehicle != null)
                            return $"{actualVehicle.ItemName} {actualVehicle.PlateNumber}";
                    }
                }
                return $"{Composite?.VehicleMakeModel} {Composite?.VehicleLicensePlate}";
            }
        }

        /// <summary>
        /// Open only before the 30-minute window; with a 14:00 spot time, until 13:30. It also
        /// requires a driver list, a selected account whose DriverID equals
        /// StringConstants.InvalidId, and that account's AccountID matching the reservation's
        /// VendorID.
        /// </summary>
        public bool AllowEditDriver
        {
            get
            {
                return Composite != null && !Composite.IsCarNotUsed && Composite.SpotTime > DateTime.MinValue 
                            && (Composite.CurrentState == ReservationState.Unavailable || Composite.CurrentState == ReservationState.EnRoute) 
                                && DateTime.Now < Composite.SpotTime.AddMinutes(-enableOnLocationWindowTime) && Composite?.DriverCollection?.Count > 0
                                    && (ApplicationContext.SelectedAccount?.DriverID == StringConstants.InvalidId && ApplicationContext.SelectedAccount?.AccountID == Composite?.VendorID);
            }
        }

        /// <summary>
        /// Vehicle editing stays open through the whole pre-pickup period, with no time window,
        /// provided there are vendor vehicles and the reservation is not a greeter job.
        /// </summary>
        public bool AllowEditVendorVehicle
        {
            get
            {
                return Composite != null &&
                    (Composite.CurrentState == ReservationState.Unavailable || Composite.CurrentState == ReservationState.EnRoute)
                    && Composite?.VendorVehicleCollection?.Count > 0 && !Composite.IsGreeter;
            }
        }

        /// <summary>
        /// Takes the chosen reason as an ItemList command parameter. An empty reason name skips the
        /// save. On success the list is hidden and the app goes home; on failure an alert is shown.
        /// In every path the list ends hidden and IsRefreshing is cleared.
        /// </summary>
        public ICommand OnAcceptGiveBackClicked
        {
            get
            {
                return new Command(async (o) =>
                {
                    IsRefreshing = true;
                    var val = o as ItemList;
                    if (!val.ItemName.IsNullOrEmpty())
                    {
                        if (!await DataAggregator.SaveGiveBackTripAsync(Composite.ReservationID, val.ItemName))
                        {
                            await OpenNETCF.MVVM.NavigationService.DisplayAlert("Give Back", "Give Back is currently unavailable. Please try again later.", "Ok");
                        }
                        else
                        {
                            GiveBackReasonListIsVisible = false;
                            OpenNETCF.MVVM.NavigationService.ShowHome();
                        }
                    }
                    GiveBackReasonListIsVisible = false;
                    IsRefreshing = false;
                });
            }
        }

        public ICommand OnCancelGiveBackClicked
        {
            get
            {
                return new Command(() =>
                {
                    GiveBackReasonListIsVisible = false;
                });
            }
        }

        /// <summary>
        /// Assigning a composite reinitializes the state handler and raises PriceLevelID. On a
        /// worker thread it then stops the previous spot-time loop, blocking until that loop
        /// finishes, before starting a new one, so two loops do not overlap. Assigning null leaves
        /// the current loop to end by its own null check.
        /// </summary>
        public CurrentReservationComposite Composite
        {
            get { return m_composite; }
            set
            {
                m_composite = value;
                if (Composite != null)
                {
                    m_stateHandler.Initialize(Composite);
                    RaisePropertyChanged("PriceLevelID");

                    Task.Run(() =>
                    {
                        if (m_spotTimeTask != null)
                        {
                            m_stopSpotTimeProc = true;
                            m_spotTimeTask.Wait();
                        }
                        m_spotTimeTask = SpotTimeCheckProc();
                    });
                }
            }
        }

        /// <summary>
        /// Converts the &lt;br/&gt; tags in the instructions to platform line breaks. Returns empty
        /// for a null composite, and null when the composite has no instructions.
        /// </summary>
        public string DriverInstructions
        {
            get
            {
                if (Composite == null) return string.Empty;
                return Composite?.DriverInstructions?.Replace("<br/>", Environment.NewLine);
            }
        }

        public ReservationStateHandler StateHandler
        {
            get { return m_stateHandler; }
        }

        /// <summary>
        /// The price is shown only to vendor-contact users, and only when the composite has a
        /// non-empty price.
        /// </summary>
        public bool ShowPrice
        {
            get { return ApplicationContext.ActiveUser != null && ApplicationContext.ActiveUser.IsVendorContact && !string.IsNullOrEmpty(Composite?.Price); }
        }

        public bool HasGreeterInfo
        {
            // True when either greeter name or greeter phone is present. A null composite gives
            // false.
            get { return !string.IsNullOrEmpty(Composite?.GreeterName) || !string.IsNullOrEmpty(Composite?.GreeterPhone); }
        }

        /// <summary>
        /// Driver details are shown only on greeter reservations, and only when a driver name or
        /// phone exists.
        /// </summary>
        public bool HasDriverInfo
        {
            get { return Composite != null && Composite.IsGreeter && (!string.IsNullOrEmpty(Composite?.DriverName) || !string.IsNullOrEmpty(Composite?.DriverPhone)); }
        }

        /// <summary>
        /// Reports false when no communication service was registered, so bindings do not depend on
        /// it being present.
        /// </summary>
        public bool CanMakePhoneCall
        {
            get { return m_commService != null && m_commService.CanMakePhoneCall; }
        }

        public bool CanSendSMS
        {
            get { return m_commService != null && m_commService.CanSendSMS; }
        }

        public TripProcessState TripState
        {
            get { return TripProcessState.NoActiveTrip; }
        }

        public ICommand OnManualTripStateChange
        {
            get
            {
                return new Command((o) =>
                    {

                    });
            }
        }

        public ICommand NavBackClicked
        {
            get
            {
                return new Command((o) =>
                    {
                        OpenNETCF.MVVM.NavigationService.NavigateBack(true);
                    });
            }
        }

        public ICommand OnPickupMapClicked
        {
            get
            {
                return new Command((o) =>
                    {
                        ShowLocationOnMap(Composite.PickupLatitude, Composite.PickupLongitude);
                    });
            }
        }

        public ICommand OnStopMapClicked
        {
            get
            {
                return new Command((o) =>
                    {
                        StopViewModel stopViewModel = o as StopViewModel;
                        if (stopViewModel != null)
                        {
                            if (stopViewModel.Latitude.HasValue)
                            {
                                if (stopViewModel.Longitude.HasValue)
                                {
                                    ShowLocationOnMap(stopViewModel.Latitude.Value, stopViewModel.Longitude.Value);
                                }
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// Acts only when the device can call or text. The remaining contact period is the minutes
        /// until trip end plus 60, cut to a whole number. For a trip that ended 20 minutes ago this
        /// is 40, and that becomes the session lifetime. At 61 minutes or more after trip end the
        /// value is zero or less, so only the cache cleanup runs.
        /// </summary>
        public ICommand OnContactPassengerClicked
        {
            get
            {
                return new Command(async () =>
                {
                    if (CanMakePhoneCall || CanSendSMS)
                    {
                        // Determine if there is an existing masked number
                        int minutesBeforeExpiration = (int)Composite.TripEndTimeUTC.Subtract(DateTime.UtcNow).TotalMinutes + enableContactPaxMinutesAfterTripEnd;

                        if (minutesBeforeExpiration > 0)
                        {
                            // A stored session ID for this reservation, if the cached JSON list
                            // holds one, is passed to GetMaskedPhoneNumbers so the existing masked
                            // session can be reused instead of a new one being requested.
                            var twilioSessionID = (string)null;
                            if (!string.IsNullOrEmpty(AppSettings.CurrentMaskedPhoneNumbers))
                            {
                                var curMaskedPhones = JsonConvert.DeserializeObject<List<MaskedPhoneNumberInfo>>(AppSettings.CurrentMaskedPhoneNumbers);
                                MaskedPhoneInfo = curMaskedPhones.Find(v => v.ReservationID == Composite?.SecureID);
                                twilioSessionID = MaskedPhoneInfo?.TwilioSessionID;
                            }

                            // The expiry is computed before the request is awaited, so it is
                            // measured from when the request was made.
                            var sessionExpiresDT = DateTime.UtcNow.AddMinutes(minutesBeforeExpiration);
                            var result = await DataAggregator.GetMaskedPhoneNumbers(Composite?.SecureID, Composite?.PassengerCellPhone, Composite?.DriverPhone, minutesBeforeExpiration, twilioSessionID);
                            this.MaskedPhoneInfo = result;
                            if (MaskedPhoneInfo.IsStatusValid)
                            {
                                MaskedPhoneInfo.SessionExpiresDT = sessionExpiresDT;
                                MaskedPhoneInfo.ReservationID = Composite?.SecureID;
                                // Only sessions obtained without a prior session ID are appended
                                // to the cached list. A reused session already has its entry.
                                if (twilioSessionID.IsNullOrEmpty())
                                {
                                    // Add to Need Response Buffer
                                    var curMaskedPhones = JsonConvert.DeserializeObject<List<MaskedPhoneNumberInfo>>(AppSettings.CurrentMaskedPhoneNumbers);
                                    if (curMaskedPhones == null) curMaskedPhones = new List<MaskedPhoneNumberInfo>();
                                    curMaskedPhones.Add(MaskedPhoneInfo);
                                    AppSettings.CurrentMaskedPhoneNumbers = JsonConvert.SerializeObject(curMaskedPhones);
                                }
                            }
                            // The popup opens whatever the request returned. When no masked number
                            // is available, CallPassenger and TextPassenger fall back to the
                            // passenger's own cell phone.
                            ShowContactCustomerPopup = true;
                        }

                        // Prunes cached sessions whose expiry has passed. When none remain, an
                        // empty string is stored rather than an empty JSON array, so the
                        // IsNullOrEmpty checks above skip deserializing.
                        if (!string.IsNullOrEmpty(AppSettings.CurrentMaskedPhoneNumbers))
                        {
                            var curMaskedPhones = JsonConvert.DeserializeObject<List<MaskedPhoneNumberInfo>>(AppSettings.CurrentMaskedPhoneNumbers);
                            curMaskedPhones.RemoveAll(v => v.SessionExpiresDT < DateTime.UtcNow);
                            if (curMaskedPhones.Count > 0)
                            {
                                AppSettings.CurrentMaskedPhoneNumbers = JsonConvert.SerializeObject(curMaskedPhones);
                            }
                            else
                            {
                                AppSettings.CurrentMaskedPhoneNumbers = string.Empty;
                            }
                        }
                    }
                });
            }
        }

        public MaskedPhoneNumberInfo MaskedPhoneInfo
        {
            get => m_maskedPhoneInfo;
            set
            {
                m_maskedPhoneInfo = value;
                RaisePropertyChanged(nameof(MaskedPhoneInfo));
            }
        }

        /// <summary>
        /// Raises a notification only on a real change, so setting false while already hidden does
        /// nothing.
        /// </summary>
        public bool ShowContactCustomerPopup
        {
            get { return m_showContactCustomerPopup; }
            set
            {
                if (m_showContactCustomerPopup != value)
                {
                    m_showContactCustomerPopup = value;
                    RaisePropertyChanged(nameof(ShowContactCustomerPopup));
                }
            }
        }

        /// <summary>
        /// Closes the popup, then dials the masked number when one was obtained, and otherwise the
        /// passenger's cell phone.
        /// </summary>
        public ICommand CallPassenger
        {
            get
            {
                return new Command((o) =>
                {
                    ShowContactCustomerPopup = false;
                    if (MaskedPhoneInfo?.ToMaskedNumber != null)
                    {
                        m_commService.OpenPhoneDialer(MaskedPhoneInfo.ToMaskedNumber);
                    }
                    else
                    {
                        m_commService.OpenPhoneDialer(Composite?.PassengerCellPhone);
                    }
                });
            }
        }

        /// <summary>
        /// Same choice of number as CallPassenger, but opens the messaging app instead of the
        /// dialer.
        /// </summary>
        public ICommand TextPassenger
        {
            get
            {
                return new Command((o) =>
                {
                    ShowContactCustomerPopup = false;
                    if (MaskedPhoneInfo?.ToMaskedNumber != null)
                    {
                        m_commService.OpenTextApp(MaskedPhoneInfo.ToMaskedNumber);
                    }
                    else
                    {
                        m_commService.OpenTextApp(Composite?.PassengerCellPhone);
                    }
                });
            }
        }

        public ICommand ContactCustomerClickedCancel
        {
            get
            {
                return new Command((o) =>
                {
                    ShowContactCustomerPopup = false;
                });
            }
        }

        /// <summary>
        /// Visible once the 30-minute pre-spot window opens and until 60 minutes after trip end.
        /// The reservation must also have a passenger cell phone and the Business price level, and
        /// the device must be able to call or text. Example: spot time 09:00, trip ending 10:00
        /// UTC; visible from 08:30 local time until 11:00 UTC.
        /// </summary>
        private void UpdateIsContactPassengerVisible()
        {
            IsContactPassengerVisible = (Composite != null && !Composite.IsCarNotUsed && Composite.SpotTime > (DateTime.MinValue)
                && DateTime.Now > Composite.SpotTime.AddMinutes(-enableOnLocationWindowTime)
                && (DateTime.UtcNow < Composite.TripEndTimeUTC.AddMinutes(enableContactPaxMinutesAfterTripEnd)) && (!string.IsNullOrEmpty(Composite.PassengerCellPhone))
                && Composite.PriceLevelID == PriceLevel.Business.ID.ToString()) && ((m_commService.CanMakePhoneCall) || (m_commService.CanSendSMS));
        }

        public bool IsContactPassengerVisible
        {
            get { return m_isContactPassengerVisible; }
            set
            {
                m_isContactPassengerVisible = value;
                RaisePropertyChanged("IsContactPassengerVisible");
            }
        }

        /// <summary>
        /// Uses the external navigation provider when it is available, with null coordinates passed
        /// as 0. Otherwise it opens the in-app map with the whole reservation selected, so the
        /// given coordinates are not used on that path.
        /// </summary>
        private void ShowLocationOnMap(double? latitude, double? longitude)
        {
            if (m_navApp != null && m_navApp.Available)
            {
                m_navApp.StartNavigatingTo(latitude.GetValueOrDefault(), longitude.GetValueOrDefault());
            }
            else
            {
                (OpenNETCF.MVVM.NavigationService.GetViewModelForView<ReservationMapView>() as ReservationMapViewModel).SelectedReservation = Composite;
                OpenNETCF.MVVM.NavigationService.NavigateForward<ReservationMapView>();
            }
        }

        public ICommand OnFindPassengerClicked
        {
            get
            {
                return new Command((o) =>
                    {
                        Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert("Find PAX", "This has not yet been implemented", "OK");
                    });
            }
        }

        /// <summary>
        /// Unlocks screen orientation, presumably so the name sign can be shown in landscape, and
        /// then starts the fire-and-forget download and display of the name board.
        /// </summary>
        public ICommand OnNameBoardClicked
        {
            get
            {
                return new Command((o) =>
                    {
                        m_deviceOrientationService = OpenNETCF.IoC.RootWorkItem.Services.Get<IDeviceOrientationService>();
                        if (m_deviceOrientationService != null)
                        {
                            m_deviceOrientationService.UnlockOrientation();
                        }
                        DownloadNameBoard();
                    });
            }
        }

        /// <summary>
        /// Fills the shared ItemList with driver IDs and names and opens the driver picker. A null
        /// driver collection is only logged, and the picker stays closed.
        /// </summary>
        public ICommand OnEditDriver
        {
            get
            {
                return new Command((o) =>
                    {
                        if (Composite?.DriverCollection != null)
                        {
                            var items = new List<ItemList>();
                            foreach (var driver in Composite.DriverCollection)
                            {
                                items.Add(new ItemList() { ItemID = driver.DriverID, ItemName = driver.DriverName });
                            }
                            ItemList = items;
                            DriverListIsVisible = true;
                        }
                        else
                        {
                            LogService.Application.Error("CurrentReservationDetailViewModel", $"Driver list in reservation details was empty in res {Composite?.ReservationNumber}");
                        }
                    });
            }
        }

        /// <summary>
        /// Hides the picker and shows busy before the request. The callback passed to ChangeDriver
        /// also hides the picker and clears busy. If the result is missing or invalid, the picker
        /// is reopened so another driver can be chosen, and the server message (or a default text)
        /// is shown.
        /// </summary>
        public ICommand OnAcceptDriver
        {
            get
            {
                return new Command(async (o) =>
                    {
                        var val = o as ItemList;
                        if (val != null)
                        {
                            IsRefreshing = true;
                            DriverListIsVisible = false;
                            var result = await DataAggregator.ChangeDriver(Composite, val.ItemID, () =>
                            {
                                DriverListIsVisible = false;
                                IsRefreshing = false;
                            });
                            if (result?.IsStatusValid != true)
                            {
                                DriverListIsVisible = true;
                                IsRefreshing = false;
                                await OpenNETCF.MVVM.NavigationService.DisplayAlert("Change Driver", result?.StatusMessage ?? "Couldn't update driver. Please try again later.", "OK");
                            }
                        }
                    });
            }
        }

        public ICommand OnCancelDriver
        {
            get
            {
                return new Command((o) =>
                {
                    DriverListIsVisible = false;
                });
            }
        }

        /// <summary>
        /// Refills the shared FilteredUserVendorVehicleList in place when it exists, so views
        /// already bound to that collection see the change. It then copies the reservation context
        /// into VehiclePlateViewModel and shows it as a modal. The add-vehicle button is hidden for
        /// Fleetlink vendor types.
        /// </summary>
        public ICommand OnEditVendorVehicle
        {
            get
            {
                return new Command(async () =>
                    {
                        var vehiclePlateViewModel = OpenNETCF.MVVM.NavigationService.GetViewModel<VehiclePlateViewModel>();
                        if (Composite != null)
                        {
                            if (ApplicationContext.FilteredUserVendorVehicleList != null)
                            {
                                ApplicationContext.FilteredUserVendorVehicleList.Clear();
                            }
                            else
                            {
                                ApplicationContext.FilteredUserVendorVehicleList = new ObservableCollection<UserVendorVehicle>();
                            }
                            foreach (var vehicle in Composite.VendorVehicleCollection)
                            {
                                ApplicationContext.FilteredUserVendorVehicleList.Add(new UserVendorVehicle()
                                {
                                    VendorVehicleSecureID = vehicle.VendorVehicleSecureID = vehicle.VendorVehicleSecureID,
                                    VehicleMake = vehicle.VehicleModelMake,
                                    PlateNumber = vehicle.PlateNumber
                                });
                            }

                        }
                        vehiclePlateViewModel.ReservationNumber = Composite?.ReservationNumber;
                        vehiclePlateViewModel.VendorQCI = Composite?.VendorQCI;
                        vehiclePlateViewModel.Market = Composite?.Market;
                        vehiclePlateViewModel.Composite = Composite;
                        vehiclePlateViewModel.IsAddNewVehicleVisible = !HideVehicleAddButton;
                        await OpenNETCF.MVVM.NavigationService.ShowModal<VehiclePlateView>(true);
                    });
            }
        }

        /// <summary>
        /// True when the composite's VendorType is one of the four Fleetlink constants listed.
        /// </summary>
        public bool HideVehicleAddButton
        {
            get
            {
                return new List<string>() { VendorType.Fleetlink_Eligible, VendorType.Fleetlink_Fleet, VendorType.Fleetlink_Fleet_IO, VendorType.Fleetlink_IO }.Contains(Composite?.VendorType);
            }
        }

        /// <summary>
        /// Builds the name-board request from the composite and the active user, then gets a local
        /// file path from NameBoardBuffer. If the registered file viewer can show the file, it is
        /// displayed; otherwise an alert is shown. Being async void, it catches and logs every
        /// exception itself, so none reaches the caller.
        /// </summary>
        private async void DownloadNameBoard()
        {
            try
            {
                ReservationNameBoard nameBoard = new ReservationNameBoard()
                {
                    NameBoard = Composite?.NameBoardName,
                    AssociateName = ApplicationContext.ActiveUser?.DisplayName,
                    PriceLevelID = Composite?.PriceLevelID,
                    SecureIDs = new ExtraIds
                    {
                        PassengerAccountSecureID = Composite?.PassengerAccountSecureID,
                        ReservationSecureID = Composite?.SecureID,
                        EventSecureID = Composite?.EventSecureID,
                        PassengerSecureID = Composite?.PassengerSecureID
                    }
                };
                var path = await NameBoardBuffer.GetNameBoardPath(nameBoard);
                var fileViewer = OpenNETCF.IoC.RootWorkItem.Services.Get<IFileViewer>();
                if (fileViewer != null && fileViewer.CanShow(path))
                {
                    fileViewer.DisplayFile(path);
                }
                else
                {
                    await OpenNETCF.MVVM.NavigationService.DisplayAlert("Error", "Unable to retrieve Name Sign at this time. Please check your connection and if issues persist, contact Zalretor.", "Ok");
                }
            }
            catch (Exception ex)
            {
                LogService.Application.Error("CurrentReservationDetailViewModel", $"DownloadNameBoard(): {ex.ToString()}");
            }
        }

        /// <summary>
        /// The command parameter must be a ReservationAction. Moved and NoContact first open their
        /// popups. Every action except Canceled is passed to the aggregator. CarNotUsed and
        /// ConfirmCharges then navigate back, and ConfirmCharges also marks the composite Completed
        /// locally.
        /// </summary>
        public ICommand OnReservationActionClicked
        {
            get
            {
                return new Command(async (o) =>
                    {
                        var action = (ReservationAction)o;
                        var phoneNumber = (string)null;
                        if (action == ReservationAction.Moved)
                        {
                            ShowMovedPopup = true;
                        }
                        else if (action == ReservationAction.NoContact)
                        {
                            ShowNoContactPopup = true;
                        }

                        if (action != ReservationAction.Canceled)
                        {
                            DataAggregator.InitiateCurrentReservationAction(Composite, action, phoneNumber);
                        }

                        // Canceled is handled as a give-back request and is skipped while the
                        // reason list is already open. An eligible reply opens the reason picker,
                        // using each reason's SortOrder as its ID. An ineligible reply shows the
                        // server's message, and no reply shows a generic alert.
                        if (action == ReservationAction.Canceled && !GiveBackReasonListIsVisible)
                        {
                            var giveBackValue = await DataAggregator.GetGiveBackTripAsync(Composite.ReservationID);
                            if (giveBackValue != null && giveBackValue.IsGiveBack)
                            {
                                var items = new List<ItemList>();
                                foreach (var reason in giveBackValue.GiveBackTripReasons)
                                {
                                    items.Add(new ItemList() { ItemID = reason.SortOrder, ItemName = reason.Reason });
                                }
                                ItemList = items;
                                GiveBackReasonListIsVisible = true;
                            }
                            else if (giveBackValue != null && !giveBackValue.IsGiveBack)
                            {
                                await OpenNETCF.MVVM.NavigationService.DisplayAlert("Give Back Reservation", giveBackValue.Message, "Ok");
                            }
                            else
                            {
                                await OpenNETCF.MVVM.NavigationService.DisplayAlert("Give Back", "Give Back is currently unavailable. Please try again later.", "Ok");
                            }
                        }

                        if (action == ReservationAction.CarNotUsed)
                        {
                            OpenNETCF.MVVM.NavigationService.NavigateBack(true);
                        }

                        if (action == ReservationAction.ConfirmCharges)
                        {
                            Composite.CurrentState = ReservationState.Completed;
                            OpenNETCF.MVVM.NavigationService.NavigateBack(true);
                        }
                    });
            }
        }

        /// <summary>
        /// Dials the greeter only when a number exists and the device can place calls.
        /// </summary>
        public ICommand OnGreeterPhoneClicked
        {
            get
            {
                return new Command(() =>
                    {
                        if (!string.IsNullOrEmpty(Composite?.GreeterPhone) && CanMakePhoneCall)
                        {
                            m_commService.OpenPhoneDialer(Composite?.GreeterPhone);
                        }
                    });
            }
        }

        public ICommand OnDriverPhoneClicked
        {
            get
            {
                return new Command(() =>
                    {
                        if (!string.IsNullOrEmpty(Composite?.DriverPhone) && CanMakePhoneCall)
                        {
                            m_commService.OpenPhoneDialer(Composite?.DriverPhone);
                        }
                    });
            }
        }

        /// <summary>
        /// Leaves m_input null before signalling, so the awaiting GetLocationInfo or GetTripNotes
        /// returns null for a cancel. The value is written before Set so the waiter reads it.
        /// </summary>
        public ICommand OnCancelInputClicked
        {
            get
            {
                return new Command((o) =>
                    {
                        InputIsVisible = false;
                        m_input = null;
                        m_inputEvent.Set();
                    });
            }
        }

        public ICommand OnAcceptInputClicked
        {
            get
            {
                // An accept with no parameter yields an empty string, which callers can tell apart
                // from the null produced by cancel.
                return new Command((o) =>
                    {
                        InputIsVisible = false;
                        m_input = o?.ToString() ?? string.Empty;
                        m_inputEvent.Set();
                    });
            }
        }

        public string InputHeaderText
        {
            get { return m_inputHeader; }
            set
            {
                m_inputHeader = value;
                RaisePropertyChanged("InputHeaderText");
            }
        }

        public string InputPlaceholder
        {
            get { return m_inputPlaceholder; }
            set
            {
                m_inputPlaceholder = value;
                RaisePropertyChanged("InputPlaceholder");
            }
        }

        public string PriceLevelID
        {
            get { return Composite?.PriceLevelID; }
        }

        /// <summary>
        /// Shows the input panel with a location prompt and suspends until accept or cancel sets
        /// the event. Returns the entered text, an empty string, or null on cancel. All prompts
        /// share m_input, so only one prompt should be pending at a time.
        /// </summary>
        public async Task<string> GetLocationInfo()
        {
            InputHeaderText = "Enter your Location";
            InputPlaceholder = "I am staged at...   *Notice: This information is shared with passengers";
            IsNoteRequired = false;
            InputIsVisible = true;
            await m_inputEvent.WaitAsync();
            return m_input;
        }

        /// <summary>
        /// Value of AuthorizedWaitTime that UpdateViewModelProperties treats as having no
        /// authorized wait time.
        /// </summary>
        private string invalid = "0";

        /// <summary>
        /// Same await-and-return flow as GetLocationInfo, with a notes prompt. The result is
        /// normally passed on to SendNotes.
        /// </summary>
        public async Task<string> GetTripNotes()
        {
            InputHeaderText = "Notes";
            InputPlaceholder = "Trip Notes";
            IsNoteRequired = false;
            InputIsVisible = true;
            await m_inputEvent.WaitAsync();
            return m_input;
        }

        public void SendNotes(string notes)
        {
            DataAggregator.SendCurrentReservationNotes(Composite, notes);
        }

        public bool InputIsVisible
        {
            get { return m_inputVisible; }
            set
            {
                m_inputVisible = value;
                RaisePropertyChanged("InputIsVisible");
            }
        }

        public bool IsNoteRequired
        {
            get { return m_isNoteRequired; }
            set
            {
                m_isNoteRequired = value;
                RaisePropertyChanged("IsNoteRequired");
            }
        }

        public string LocationMessage { get; set; }

        /// <summary>
        /// Opened by the Moved action. It is closed by either the dial command or the OK command,
        /// which also close the no-contact popup.
        /// </summary>
        public bool ShowMovedPopup
        {
            get
            {
                return m_showMovedPopup;
            }
            set
            {
                if (m_showMovedPopup != value)
                {
                    m_showMovedPopup = value;
                    RaisePropertyChanged("ShowMovedPopup");
                }
            }
        }

        public bool ShowNoContactPopup
        {
            get
            {
                return m_showNoContactPopup;
            }
            set
            {
                if (m_showNoContactPopup != value)
                {
                    m_showNoContactPopup = value;
                    RaisePropertyChanged("ShowNoContactPopup");
                }
            }
        }

        /// <summary>
        /// Closes both the Moved and NoContact popups, then dials the number given as the command
        /// parameter, if there is one and a communication service is registered.
        /// </summary>
        public ICommand CallZalretor
        {
            get
            {
                return new Command((o) =>
                {
                    ShowMovedPopup = false;
                    ShowNoContactPopup = false;
                    if (o != null)
                    {
                        m_commService?.OpenPhoneDialer(o.ToString());
                    }
                });
            }
        }

        public ICommand CallPopupClickedOK
        {
            get
            {
                return new Command((o) =>
                {
                    ShowMovedPopup = false;
                    ShowNoContactPopup = false;
                });
            }
        }

        /// <summary>
        /// Copies the formatted pickup address to the clipboard and confirms with an alert. A blank
        /// address only writes an info log entry with the reservation ID.
        /// </summary>
        public ICommand OnPickupAddressClicked
        {
            get
            {
                return new Command(async (o) =>
                {
                    string address = Composite?.PickupFormattedAddress;
                    if (!string.IsNullOrWhiteSpace(address))
                    {
                        await Clipboard.Default.SetTextAsync(address);
                        await OpenNETCF.MVVM.NavigationService.DisplayAlert("Copied to Clipboard", address, "OK");
                    }
                    else
                    {
                        LogService.Application.Info("CurrentReservationDetailViewModel", $"User attempted to copy pickup location, but no data was available ResId={Composite?.ReservationID}");
                    }
                });
            }          
        }
    }
}
