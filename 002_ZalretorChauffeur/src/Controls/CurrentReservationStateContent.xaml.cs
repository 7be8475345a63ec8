using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Resources.Styles;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Views;
using OpenNETCF.MVVM;
using System.Windows.Input;

namespace Zalretor.Chauffeur.Controls
{
    public partial class CurrentReservationStateContent : Grid
    {
        /// <summary>
        /// The handler whose CurrentState and time stamps (OnLocationTime, POBTime,
        /// PaxEnRouteToDropTime, DroppedTime) decide every label's text and style, and which
        /// UpdateState advances.
        /// </summary>
        public static readonly BindableProperty StateHandlerProperty = BindableProperty.Create("StateHandler", typeof(ReservationStateHandler), typeof(CurrentReservationStateContent), default(ReservationStateHandler), BindingMode.OneWay);
        /// <summary>
        /// Receives the ReservationAction picked in OnActionClicked; changing it does not trigger a
        /// relayout.
        /// </summary>
        public static readonly BindableProperty ActionCommandProperty = BindableProperty.Create("ActionCommand", typeof(ICommand), typeof(CurrentReservationStateContent), default(ICommand), BindingMode.OneWay);
        /// <summary>
        /// A change here only triggers a relayout; the enabled check itself, GetOnLocationEnabled,
        /// reads the view model's OnLocationEnabled instead.
        /// </summary>
        public static readonly BindableProperty OnLocationEnabledProperty = BindableProperty.Create("OnLocationEnabled", typeof(bool), typeof(CurrentReservationStateContent), false, BindingMode.OneWay);
        /// <summary>
        /// Used here only for its change notification, which triggers a relayout;
        /// GetIsGiveBackEnabled reads the view model's flag.
        /// </summary>
        public static readonly BindableProperty IsGiveBackEnabledProperty = BindableProperty.Create("IsGiveBackEnabled", typeof(bool), typeof(CurrentReservationStateContent), false, BindingMode.OneWay);
        /// <summary>
        /// When true, the flow has a separate "EnRoute to FBO" step between POB and Dropped, trip
        /// notes move to that step, and tapping at OnLocation shows a reminder.
        /// </summary>
        public static readonly BindableProperty ShowPassengerEnrouteProperty = BindableProperty.Create("ShowPassengerEnroute", typeof(bool), typeof(CurrentReservationStateContent), false, BindingMode.OneWay);
        /// <summary>
        /// When true, UpdateState advances a second time after reaching PassengerOnBoard, and the
        /// en route time stays visible after the drop.
        /// </summary>
        public static readonly BindableProperty IsPOBEstimatedArrivalProperty = BindableProperty.Create("IsPOBEstimatedArrival", typeof(bool), typeof(CurrentReservationStateContent), false, BindingMode.OneWay);

        /// <summary>
        /// Set from Resources by UpdateButtonStyles according to the price level; left unchanged
        /// while BindingContext is not a CurrentReservationDetailViewModel, so it stays null until
        /// one is bound.
        /// </summary>
        private Style stateButtonNormal;
        private Style stateButtonHidden;
        /// <summary>
        /// A single recognizer instance shared by the four state labels; UpdateLayout clears it
        /// from stateOnLocation and re-adds it only while on-location is enabled.
        /// </summary>
        private TapGestureRecognizer stateRecognizer;
        /// <summary>
        /// Set while UpdateState runs, so a second tap during its dialogs or awaits does not start
        /// another advance.
        /// </summary>
        private bool stateChangeInProgress;
        /// <summary>
        /// The driver's answer to the meet-location prompt. It is written only when a meet location
        /// exists, so otherwise the previous answer carries over to later taps and to UpdateState.
        /// </summary>
        private bool driverAtMeetLocation;

        public CurrentReservationStateContent()
        {
            // The components must exist before the styles are looked up in Resources and before
            // recognizers are attached to the named labels.
            this.InitializeComponent();
            UpdateButtonStyles();

            // state handling
            stateRecognizer = new TapGestureRecognizer();
            // The recognizer passes the tapped view as the sender, which OnStateChangeClick casts
            // to Label to tell the buttons apart.
            stateRecognizer.Tapped += (s, e) => OnStateChangeClick(s, e);

            this.stateOnLocation.GestureRecognizers.Add(stateRecognizer);
            this.statePOB.GestureRecognizers.Add(stateRecognizer);
            this.statePassengerEnRoute.GestureRecognizers.Add(stateRecognizer);
            this.stateDropped.GestureRecognizers.Add(stateRecognizer);

            // Action labels use a Command rather than the Tapped event, and each one passes its
            // own label so OnActionClicked can identify which one was tapped.
            this.actionGiveBack.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await OnActionClicked(actionGiveBack)) });
            this.actionCarNotUsed.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await OnActionClicked(actionCarNotUsed)) });
            this.actionMoved.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await OnActionClicked(actionMoved)) });
            this.actionNoContact.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await OnActionClicked(actionNoContact)) });
            this.actionMinsFromDrop.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await OnActionClicked(actionMinsFromDrop)) });
            this.actionConfirmCharges.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await OnActionClicked(actionConfirmCharges)) });
        }       
        
        /// <summary>
        /// Business price-level reservations get the stateButtonBizRide style as the normal look,
        /// and all others get stateButton. The PriceLevelID string is compared with the business ID
        /// converted to a string.
        /// </summary>
        private void UpdateButtonStyles()
        {
            var vm = BindingContext as CurrentReservationDetailViewModel;
            if (vm != null)
            {
                if (vm.Composite?.PriceLevelID == PriceLevel.Business.ID.ToString())
                { 
                    this.stateButtonNormal = Resources["stateButtonBizRide"] as Style;
                }
                else
                {
                    this.stateButtonNormal = Resources["stateButton"] as Style;
                }
            }
                        
            this.stateButtonHidden = Resources["stateButtonHidden"] as Style;
        }

        /// <summary>
        /// Returns false when no CurrentReservationDetailViewModel is bound; the two helpers below
        /// follow the same pattern for their own flags.
        /// </summary>
        private bool GetOnLocationEnabled()
        {
            var result = false;
            var vm = this.BindingContext as CurrentReservationDetailViewModel;
            if (vm != null)
            {
                result = vm.OnLocationEnabled;
            }
            return result;
        }
        private bool GetIsGiveBackEnabled()
        {
            var result = false;
            var vm = this.BindingContext as CurrentReservationDetailViewModel;
            if (vm != null)
            {
                result = vm.IsGiveBackEnabled;
            }
            return result;
        }
        private bool GetIsCarNotUsed()
        {
            var result = false;
            var vm = this.BindingContext as CurrentReservationDetailViewModel;
            if (vm != null)
            {
                result = vm.IsCarNotUsed;
            }
            return result;
        }

        /// <summary>
        /// Shows the label as selected while a dialog may be open, then maps it to a prompt and a
        /// ReservationAction. For example, a tap on actionNoContact asks "No contact with
        /// Passenger?"; a "Yes" runs ActionCommand with NoContact, and a "No" does nothing more.
        /// </summary>
        private async Task OnActionClicked(Object source)
        {
            string alertMessage = null;
            Label label = source as Label;

            Action<ReservationAction> action = OnReservationActionClick;
            bool okToChangeState = false;
            // Applied before the label is identified, so the highlight shows during the
            // confirmation dialog.
            label.Style = Resources["stateButtonSelected"] as Style;

            string buttonTag;
            ReservationAction actionParam;
            if (label == actionGiveBack)
            {
                alertMessage = "Give Back Reservation?";
                buttonTag = "Give Back";
                actionParam = ReservationAction.GiveBack;
            }
            else if (label == actionMoved)
            {
                // Moved is the only action with no prompt; okToChangeState is set directly and
                // alertMessage stays null.
                buttonTag = "Moved";
                okToChangeState = true;
                actionParam = ReservationAction.Moved;
            }
            else if (label == actionNoContact)
            {
                alertMessage = "No contact with Passenger?";
                buttonTag = "No Contact";
                actionParam = ReservationAction.NoContact;
            }
            else if (label == actionMinsFromDrop)
            {
                alertMessage = "Log minutes from drop?";
                buttonTag = "Minutes from Drop";
                actionParam = ReservationAction.MinsFromDrop;
            }
            else if (label == actionConfirmCharges)
            {
                alertMessage = "Confirm trip charges?";
                buttonTag = "Confirm Charges";
                actionParam = ReservationAction.ConfirmCharges;
            }
            else if (label == actionCarNotUsed)
            {
                alertMessage = "Are you sure passenger is not using car?";
                buttonTag = "Car Not Used";
                actionParam = ReservationAction.CarNotUsed;
            }
            else
            {
                // Any other source returns here, before the prompt and before the normal style is
                // restored.
                return;
            }
            if (alertMessage != null)
            {
                // DisplayAlert returns true for "Yes" and false for "No".
                okToChangeState = await NavigationService.DisplayAlert("Please Confirm", alertMessage, "Yes", "No");
            }
            // Restores the normal look once the dialog is answered, whatever the answer was.
            label.Style = stateButtonNormal;

            if (okToChangeState)
            {
                if (action != null)
                {
                    action(actionParam);
                }
            }
        }

        /// <summary>
        /// Hands the action to whatever command the parent bound to ActionCommand.
        /// </summary>
        private void OnReservationActionClick(ReservationAction action)
        {
            ActionCommand.Execute(action);
        }

        /// <summary>
        /// Event handler for the state labels, so it is async void. A disabled label is ignored,
        /// and nothing happens unless the view model has a pickup stop and a StateHandler is bound.
        /// </summary>
        public async void OnStateChangeClick(object source, EventArgs e)
        {
            string stateData = null;
            Label label = source as Label;
            if (!label.IsEnabled) { return; }
            
            var vm = this.BindingContext as CurrentReservationDetailViewModel;
            if (vm?.Composite?.PickupStop != null && this.StateHandler != null)
            {
                // The meet-location question is asked only before arrival (NotStarted or EnRoute),
                // and only when the reservation has a meet location.
                if (this.StateHandler.CurrentState == ReservationState.NotStarted || this.StateHandler.CurrentState == ReservationState.EnRoute)
                {
                    if (!string.IsNullOrEmpty(vm?.Composite?.MeetLocation))
                    {
                        var proceed = await NavigationService.DisplayAlert("Meet Location", "Is this your exact location: " + vm?.Composite?.MeetLocation, "Yes", "No");
                        driverAtMeetLocation = proceed;
                    }
                }
                // For FBO pickups before arrival, the tap opens the FBO page instead of advancing
                // the state. The confirmed meet location is passed on as the on-location notes,
                // along with the price level.
                if (vm.Composite.PickupStop.LocationType == "FBO")
                {
                    //if Current State is Not Started or EnRoute, Navigate to FBO's Window Detail page when FBO On-Location button is clicked. 
                    //If the last state is OnLocation, then move on to next state as per the normal state machine flow                    
                    if (StateHandler.CurrentState == ReservationState.EnRoute || StateHandler.CurrentState == ReservationState.NotStarted)
                    {
                        var fboViewModel = NavigationService.GetViewModelForView<FBOView>() as FBOViewModel;
                        if (driverAtMeetLocation)
                        {
                            fboViewModel.OnLocationNotes = vm?.Composite?.MeetLocation;
                        }
                        fboViewModel.PriceLevelID = vm?.Composite?.PriceLevelID;
                        NavigationService.NavigateForward<FBOView>();
                        return;
                    }
                }

                // Checked after the meet-location prompt and the FBO branch, so with on-location
                // disabled an FBO pickup still navigates, while other pickups stop here.
                if ((label == stateOnLocation) && (!this.GetOnLocationEnabled()))
                {
                    return;
                }

                // Prevents overlapping advances; the flag is cleared only after UpdateState
                // completes.
                if (!stateChangeInProgress)
                {
                    stateChangeInProgress = true;
                    await this.UpdateState(stateData);
                    stateChangeInProgress = false;              
                }   
            }
        }

        /// <summary>
        /// Uses goto case so that each pre-drop state ends in the shared advance block. For
        /// example, at NotStarted with driverAtMeetLocation true, stateData becomes the meet
        /// location, control jumps to the PassengerOnBoard block, notes are skipped because the
        /// state is NotStarted, and the handler advances with that location.
        /// </summary>
        private async Task UpdateState(string stateData)
        {
            var vm = this.BindingContext as CurrentReservationDetailViewModel;
            switch (this.StateHandler.CurrentState)
            {
                case ReservationState.NotStarted:
                case ReservationState.EnRoute:

                    //confirm the driver is still at the meet location [if not show an input pane] 
                    if(driverAtMeetLocation)
                    {
                        stateData = vm?.Composite?.MeetLocation;
                    }
                    else
                    {
                        // When the meet location was not confirmed, the view model supplies the
                        // location text; a null result leaves the state unchanged.
                        stateData = await vm.GetLocationInfo();
                    }
                    if (stateData != null)
                    {
                        goto case ReservationState.PassengerOnBoard;
                    }
                    break;
                // From OnLocation the advance carries no stateData, because the parameter arrives
                // as null from OnStateChangeClick.
                case ReservationState.OnLocation:
                    if (ShowPassengerEnroute)
                    {
                        await NavigationService.DisplayAlert("Reminder", "Please select EnRoute to FBO button when leaving final stop.", "Ok");
                    }
                    goto case ReservationState.PassengerOnBoard;
                case ReservationState.PassengerOnBoard:
                case ReservationState.PassengerEnRoute:
                    // Trip notes are collected when leaving the last step before the drop:
                    // PassengerOnBoard when there is no separate en-route step, or
                    // PassengerEnRoute when there is. Null notes stop the method with no advance.
                    if(((StateHandler.CurrentState == ReservationState.PassengerOnBoard && !ShowPassengerEnroute) || (StateHandler.CurrentState == ReservationState.PassengerEnRoute)))
                    {
                        var pobData = await vm.GetTripNotes();
                        if (pobData == null)
                        {
                            return;
                        }
                        vm.SendNotes(pobData);
                    }
                    
                    // The ShowPassengerEnroute flag is passed through to the handler as the third
                    // argument.
                    this.StateHandler.AdvanceToNextState(stateData, null, ShowPassengerEnroute);
                    // If the handler has just landed on PassengerOnBoard and estimated arrival is
                    // on, it advances once more with true, so one tap on POB moves the reservation
                    // two steps.
                    if(StateHandler.CurrentState == ReservationState.PassengerOnBoard && IsPOBEstimatedArrival) // until passenger drops, still need to track travel time
                    {
                        StateHandler.AdvanceToNextState(stateData, null, true);
                    }
                    // Redraws the buttons for the new state; the call is not awaited, so the
                    // method returns before any delayed styling has finished.
                    this.UpdateLayout();
                    break;                

            }
        }

        /// <summary>
        /// Converts to local time in 12-hour format with AM/PM, so 14:05 local becomes "02:05 PM".
        /// A null time gives null, and string.Format then turns it into an empty string, as in "OL
        /// at ".
        /// </summary>
        private string FormatTime(DateTime? time)
        {
            if (!time.HasValue) { return null; }
            return time.Value.ToLocalTime().ToString("hh:mm tt");
        }

        /// <summary>
        /// Chooses one of three layouts. If the car is not used, everything is hidden except the
        /// car-not-used marker. Before arrival, only On Location is offered. After arrival, passed
        /// steps show their times and the next step shows the normal style.
        /// </summary>
        public async Task UpdateLayout()
        {
            this.UpdateButtonStyles();

            if (this.StateHandler != null)
            {
                if (!(this.GetIsCarNotUsed()))
                {
                    // Before arrival, the recognizer is removed from stateOnLocation first, so
                    // taps reach it only when the enabled branch below adds the recognizer back.
                    if (this.StateHandler.CurrentState == ReservationState.NotStarted || this.StateHandler.CurrentState == ReservationState.EnRoute)
                    {
                        stateOnLocation.Text = "On Location";
                        stateOnLocation.GestureRecognizers.Clear();
                        if (this.GetIsCarNotUsed())
                        {
                            actionCarNotUsed.Style = stateButtonNormal;
                            resStateContent.HeightRequest = 175;
                            resStateContent.ZIndex = 1;
                        }
                        else
                        {
                            actionCarNotUsed.Style = stateButtonHidden;
                            resStateContent.HeightRequest = 125;
                            resStateContent.ZIndex = 1;
                        }

                        if (this.GetOnLocationEnabled())
                        {
                            this.stateOnLocation.Style = stateButtonNormal;
                            this.stateOnLocation.GestureRecognizers.Add(stateRecognizer);
                            this.actionCarNotUsed.Style = stateButtonNormal;
                        }
                        else
                        {
                            this.stateOnLocation.Style = Resources["stateButtonDisabled"] as Style;
           
                            // Compares Style references, so this matches only when statePOB
                            // currently holds the very same statePassed resource object.
                            if(this.statePOB.Style == Resources["statePassed"] as Style)
                            {
                                this.actionCarNotUsed.Style = stateButtonHidden;
                            }
                        }
                        this.statePOB.Style = stateButtonHidden;
                        this.statePassengerEnRoute.Style = stateButtonHidden;
                        this.stateDropped.Style = stateButtonHidden;
                        this.statePassengerEnRoute.Style = stateButtonHidden;
                        this.actionMoved.Style = stateButtonHidden;
                        this.actionNoContact.Style = stateButtonHidden;
                        this.actionMinsFromDrop.Style = stateButtonHidden;
                        this.actionConfirmCharges.Style = stateButtonHidden;

                        // This height replaces the 175 or 125 set just above.
                        this.resStateContent.HeightRequest = 60;
                        // Give Back's style is applied only after a two-second pause, so the label
                        // changes later than the rest of the layout.
                        await Task.Delay(2000);

                        if (this.GetIsGiveBackEnabled())
                        {
                            this.actionGiveBack.Style = stateButtonNormal;
                        }
                        else
                        {
                            this.actionGiveBack.Style = stateButtonHidden;
                        }

                    }
                    else
                    {                       
                        // Once arrived, the On Location label shows the arrival time, and the
                        // height depends on whether the car-not-used action is currently in the
                        // normal style.
                        if (this.StateHandler.OnLocationTime != null)
                        {
                            this.stateOnLocation.Text = string.Format("OL at {0}", this.FormatTime(this.StateHandler.OnLocationTime));
                            this.stateOnLocation.Style = Resources["statePassed"] as Style;
                            if (actionCarNotUsed.Style == stateButtonNormal)
                            {
                                resStateContent.HeightRequest = 175;
                            }
                            else 
                            {
                                resStateContent.HeightRequest = 125;
                            }
                        }
                        // At OnLocation the next step is POB, and Moved and No Contact become
                        // available.
                        if (this.StateHandler.CurrentState == ReservationState.OnLocation)
                        {
                            this.statePOB.Text = "POB";
                            this.statePOB.Style = stateButtonNormal;
                            this.stateDropped.Style = stateButtonHidden;
                            this.actionGiveBack.Style = stateButtonHidden;
                            this.actionMoved.Style = stateButtonNormal;
                            this.actionNoContact.Style = stateButtonNormal;
                            this.actionMinsFromDrop.Style = stateButtonHidden;
                            this.actionConfirmCharges.Style = stateButtonHidden;
                            this.statePassengerEnRoute.Style = stateButtonHidden;
                        }
                        else
                        {
                            this.statePOB.Text = string.Format("POB at {0}", this.FormatTime(this.StateHandler.POBTime));
                            this.statePOB.Style = Resources["statePassed"] as Style;

                            // At PassengerOnBoard with the separate en-route step, the driver
                            // first gets "EnRoute to FBO" until PaxEnRouteToDropTime is recorded,
                            // then "Dropped"; without that step, "Dropped" is offered directly.
                            if (this.StateHandler.CurrentState == ReservationState.PassengerOnBoard)
                            {
                                if (ShowPassengerEnroute)
                                {
                                    if (!this.StateHandler.PaxEnRouteToDropTime.HasValue)
                                    {                           
                                        this.statePassengerEnRoute.Text = "EnRoute to FBO";
                                        this.statePassengerEnRoute.Style = stateButtonNormal;
                                        this.stateDropped.Style = stateButtonHidden;
                                    }
                                    else
                                    {
                                        this.statePassengerEnRoute.Text = string.Format("EnRoute at {0}", this.FormatTime(this.StateHandler.PaxEnRouteToDropTime));
                                        this.statePassengerEnRoute.Style = Resources["statePassed"] as Style;
                                        this.stateDropped.Text = "Dropped";
                                        this.stateDropped.Style = stateButtonNormal;
                                        
                                    }
                                }
                                else
                                {
                                    this.stateDropped.Text = "Dropped";
                                    this.stateDropped.Style = stateButtonNormal;
                                    this.statePassengerEnRoute.Style = stateButtonHidden;
                                }
                                this.actionGiveBack.Style = stateButtonHidden;
                                this.actionCarNotUsed.Style = stateButtonHidden;
                                this.actionMoved.Style = stateButtonHidden;
                                this.actionNoContact.Style = stateButtonHidden;
                                this.actionMinsFromDrop.Style = stateButtonHidden;
                                this.actionConfirmCharges.Style = stateButtonHidden;
                            }
                            else if (this.StateHandler.CurrentState == ReservationState.PassengerEnRoute)
                            {
                                this.statePassengerEnRoute.Text = string.Format("EnRoute at {0}", this.FormatTime(this.StateHandler.PaxEnRouteToDropTime));
                                this.statePassengerEnRoute.Style = Resources["statePassed"] as Style;
                                this.stateDropped.Text = "Dropped";
                                this.stateDropped.Style = stateButtonNormal;
                                this.actionGiveBack.Style = stateButtonHidden;
                                this.actionMoved.Style = stateButtonHidden;
                                this.actionNoContact.Style = stateButtonHidden;
                                this.actionMinsFromDrop.Style = stateButtonHidden;
                                this.actionConfirmCharges.Style = stateButtonHidden;
                            }
                            else
                            {
                                this.stateDropped.Text = string.Format("Dropped at {0}", this.FormatTime(this.StateHandler.DroppedTime));
                                this.stateDropped.Style = Resources["statePassed"] as Style;
                                if (this.StateHandler.PaxEnRouteToDropTime.HasValue && ((IsPOBEstimatedArrival || ShowPassengerEnroute)))
                                {                                  
                                    this.statePassengerEnRoute.Text = string.Format("EnRoute at {0}", this.FormatTime(this.StateHandler.PaxEnRouteToDropTime));
                                    this.statePassengerEnRoute.Style = Resources["statePassed"] as Style;
                                }
                                else
                                {
                                    this.statePassengerEnRoute.Style = stateButtonHidden;
                                }

                                if(this.StateHandler.CurrentState == ReservationState.PassengerDropped || this.StateHandler.CurrentState == ReservationState.Completed)
                                {
                                    this.actionGiveBack.Style = stateButtonHidden;
                                    this.actionMoved.Style = stateButtonHidden;
                                    this.actionNoContact.Style = stateButtonHidden;
                                    this.actionMinsFromDrop.Style = stateButtonHidden;
                                    // Confirm Charges is offered after the drop only when the
                                    // active user is a vendor contact; a missing user counts as
                                    // not a vendor contact.
                                    if (ApplicationContext.ActiveUser?.IsVendorContact ?? false)
                                    {
                                        this.actionConfirmCharges.Style = stateButtonNormal;
                                    }
                                    else
                                    {
                                        this.actionConfirmCharges.Style = stateButtonHidden;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When the car is not used, that action is shown as passed and every other
                    // button is hidden.
                    actionCarNotUsed.Style = Resources["statePassed"] as Style;
                    this.stateOnLocation.Style = stateButtonHidden;
                    this.statePOB.Style = stateButtonHidden;
                    this.statePassengerEnRoute.Style = stateButtonHidden;
                    this.stateDropped.Style = stateButtonHidden;
                    this.statePassengerEnRoute.Style = stateButtonHidden;
                    this.actionMoved.Style = stateButtonHidden;
                    this.actionGiveBack.Style = stateButtonHidden;
                    this.actionNoContact.Style = stateButtonHidden;
                    this.actionMinsFromDrop.Style = stateButtonHidden;
                    this.actionConfirmCharges.Style = stateButtonHidden;
                }
            }
        }

        /// <summary>
        /// A change to any of these five bindable properties rebuilds the layout without waiting
        /// for it; changes to ActionCommand and other properties do not.
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == StateHandlerProperty.PropertyName ||
                propertyName == OnLocationEnabledProperty.PropertyName ||
                propertyName == IsGiveBackEnabledProperty.PropertyName ||
                    propertyName == ShowPassengerEnrouteProperty.PropertyName ||
                    propertyName == IsPOBEstimatedArrivalProperty.PropertyName)
            {
                this.UpdateLayout();
            }
        }

        public ICommand ActionCommand
        {
            get { return (ICommand)GetValue(ActionCommandProperty); }
            set { SetValue(ActionCommandProperty, value); }
        }

        public ReservationStateHandler StateHandler
        {
            get { return (ReservationStateHandler)GetValue(StateHandlerProperty); }
            set { SetValue(StateHandlerProperty, value); }
        }

        public bool OnLocationEnabled
        {
            get { return (bool)GetValue(OnLocationEnabledProperty); }
            set { SetValue(OnLocationEnabledProperty, value); }
        }
        public bool ShowPassengerEnroute
        {
            get { return (bool)GetValue(ShowPassengerEnrouteProperty); }
            set { SetValue(ShowPassengerEnrouteProperty, value); }
        }
        public bool IsPOBEstimatedArrival
        {
            get { return (bool)GetValue(IsPOBEstimatedArrivalProperty); }
            set { SetValue(IsPOBEstimatedArrivalProperty, value); }
        }
    }
}
