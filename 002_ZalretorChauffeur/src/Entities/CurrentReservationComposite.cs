/*
 * Holds one current reservation for the UI by merging a summary and, later, its details into
 * properties that report their changes. Update(summary) copies the summary's fields, keeps trip
 * times already known locally and moves CurrentState forward from those times. Update(details)
 * copies the detail fields, announces the derived pickup properties again and then raises Updated.
 * Every setter goes through SetValue, so PropertyChanged fires only for real changes. GetSummary
 * writes the current values back into the stored summary object, which is how locally set trip
 * times return to the summary form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities.API;

namespace Zalretor.Chauffeur.Entities
{
    /// <summary>
    /// A current reservation as the app shows it: its summary and, once fetched, its details, in one object
    /// that tells its watchers when a value changes (PropertyChanged) and when new details arrive (Updated).
    /// </summary>
    public class CurrentReservationComposite : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler Updated;

        /// <summary>
        /// Last summary passed to Update. GetSummary writes into this same object rather than a
        /// copy, so the instance the caller passed to Update is changed as well.
        /// </summary>
        private CurrentReservationSummary m_summary;
        private string m_reservationID;
        private string m_reservationNumber;
        private string m_secureID;
        private string m_eventSecureID;
        private string m_passengerName;
        private string m_passengerSecureID;
        private string m_passengerAccountSecureID;
        private string m_passengerCellPhone;
        private string m_driverName;
        private string m_driverPhone;
        private string m_greeterName;
        private string m_greeterPhone;
        private string m_greeterAccountID;
        private string m_vendorID;
        private string m_vendorName;
        private string m_vendorQCI;
        private string m_vendorType;
        private string m_market;
        private string m_meetLocation;
        private string m_nameBoardName;
        private string m_price;
        private string m_priceLevelID;
        private string m_authorizedWaitTime;
        private string m_driverInstructions;
        private string m_tripType;
        private string m_vehicleType;
        private string m_vendorVehicleSecureID;
        private string m_vehicleLicensePlate;
        private string m_vehicleMakeModel;
        private DateTime m_pickupTime;
        private DateTime m_spotTime;
        private DateTime m_tripEndTimeUTC;
        private ReservationState m_currentState = ReservationState.Unavailable; // a trip not started is Unavailable, which the trip page's view model reads as not started
        private DateTime? m_startedTime;
        private DateTime? m_onLocationTime;
        private DateTime? m_pOBTime;
        private DateTime? m_droppedTime;
        private bool m_isGreeter;
        private bool m_isAssigned;
        private bool m_isCarNotUsed;
        private bool m_isGiveBack;
        private bool m_isPOBEstimatedArrival;
        private bool m_showPassengerEnroute;
        private bool m_viewed;
        private List<LocalStop> m_stops;
        private List<Drivers> m_driverCollection;
        private List<ReservationVendorVehicle> m_vendorVehicleCollection;

        /// <summary>
        /// Leaves every field at its default and CurrentState at Unavailable until an Update call
        /// fills them.
        /// </summary>
        public CurrentReservationComposite()
        {
        }

        public CurrentReservationComposite(CurrentReservationSummary summary)
        {
            Update(summary);
        }

        /// <summary>
        /// Both Updates run before any handler can subscribe, so the PropertyChanged and Updated
        /// events they raise here reach no one.
        /// </summary>
        public CurrentReservationComposite(CurrentReservationSummary summary, CurrentReservationDetails details)
        {
            Update(summary);
            Update(details);
        }

        public string ReservationID
        {
            get { return m_reservationID; }
            set { SetValue(ref m_reservationID, value, "ReservationID"); }
        }

        public string ReservationNumber
        {
            get { return m_reservationNumber; }
            set { SetValue(ref m_reservationNumber, value, "ReservationNumber"); }
        }

        public string SecureID
        {
            get { return m_secureID; }
            set { SetValue(ref m_secureID, value, "SecureID"); }
        }

        public string EventSecureID
        {
            get { return m_eventSecureID; }
            set { SetValue(ref m_eventSecureID, value, "EventSecureID"); }
        }

        public string PassengerName
        {
            get { return m_passengerName; }
            set { SetValue(ref m_passengerName, value, "PassengerName"); }
        }

        public string PassengerSecureID
        {
            get { return m_passengerSecureID; }
            set { SetValue(ref m_passengerSecureID, value, "PassengerSecureID"); }
        }

        public string PassengerAccountSecureID
        {
            get { return m_passengerAccountSecureID; }
            set { SetValue(ref m_passengerAccountSecureID, value, "PassengerAccountSecureID"); }
        }

        public string PassengerCellPhone
        {
            get { return m_passengerCellPhone; }
            set { SetValue(ref m_passengerCellPhone, value, "PassengerCellPhone"); }
        }

        public string DriverName
        {
            get { return m_driverName; }
            set { SetValue(ref m_driverName, value, "DriverName"); }
        }

        public string DriverPhone
        {
            get { return m_driverPhone; }
            set { SetValue(ref m_driverPhone, value, "DriverPhone"); }
        }

        public string GreeterName
        {
            get { return m_greeterName; }
            set { SetValue(ref m_greeterName, value, "GreeterName"); }
        }

        public string GreeterPhone
        {
            get { return m_greeterPhone; }
            set { SetValue(ref m_greeterPhone, value, "GreeterPhone"); }
        }

        public string GreeterAccountID
        {
            get { return m_greeterAccountID; }
            set { SetValue(ref m_greeterAccountID, value, "GreeterAccountID"); }
        }

        public string VendorID
        {
            get { return m_vendorID; }
            set { SetValue(ref m_vendorID, value, "VendorID"); }
        }

        public string VendorName
        {
            get { return m_vendorName; }
            set { SetValue(ref m_vendorName, value, "VendorName"); }
        }

        public string VendorQCI
        {
            get { return m_vendorQCI; }
            set { SetValue(ref m_vendorQCI, value, "VendorQCI"); }
        }

        public string VendorType
        {
            get { return m_vendorType; }
            set { SetValue(ref m_vendorType, value, "VendorType"); }
        }

        public string Market
        {
            get { return m_market; }
            set { SetValue(ref m_market, value, "Market"); }
        }

        public string MeetLocation
        {
            get { return m_meetLocation; }
            set { SetValue(ref m_meetLocation, value, "MeetLocation"); }
        }

        public string NameBoardName
        {
            get { return m_nameBoardName; }
            set { SetValue(ref m_nameBoardName, value, "NameBoardName"); }
        }

        public string Price
        {
            get { return m_price; }
            set { SetValue(ref m_price, value, "Price"); }
        }

        public string PriceLevelID
        {
            get { return m_priceLevelID; }
            set { SetValue(ref m_priceLevelID, value, "PriceLevelID"); }
        }

        public string AuthorizedWaitTime
        {
            get { return m_authorizedWaitTime; }
            set { SetValue(ref m_authorizedWaitTime, value, "AuthorizedWaitTime"); }
        }

        public string DriverInstructions
        {
            get { return m_driverInstructions; }
            set { SetValue(ref m_driverInstructions, value, "DriverInstructions"); }
        }

        public string TripType
        {
            get { return m_tripType; }
            set { SetValue(ref m_tripType, value, "TripType"); }
        }

        public string VehicleType
        {
            get { return m_vehicleType; }
            set { SetValue(ref m_vehicleType, value, "VehicleType"); }
        }

        public string VendorVehicleSecureID
        {
            get { return m_vendorVehicleSecureID; }
            set { SetValue(ref m_vendorVehicleSecureID, value, "VendorVehicleSecureID"); }
        }

        public string VehicleLicensePlate
        {
            get { return m_vehicleLicensePlate; }
            set { SetValue(ref m_vehicleLicensePlate, value, "VehicleLicensePlate"); }
        }

        public string VehicleMakeModel
        {
            get { return m_vehicleMakeModel; }
            set { SetValue(ref m_vehicleMakeModel, value, "VehicleMakeModel"); }
        }

        public DateTime PickupTime
        {
            get { return m_pickupTime; }
            set { SetValue(ref m_pickupTime, value, "PickupTime"); }
        }

        public DateTime SpotTime
        {
            get { return m_spotTime; }
            set { SetValue(ref m_spotTime, value, "SpotTime"); }
        }

        public DateTime TripEndTimeUTC
        {
            get { return m_tripEndTimeUTC; }
            set { SetValue(ref m_tripEndTimeUTC, value, "TripEndTimeUTC"); }
        }

        public ReservationState CurrentState
        {
            get { return m_currentState; }
            set { SetValue(ref m_currentState, value, "CurrentState"); }
        }

        /// <summary>
        /// Only this setter sets StartedTime, since neither Update reads a start time.
        /// StateFromTimes can report EnRoute only after a caller sets it here.
        /// </summary>
        public DateTime? StartedTime
        {
            get { return m_startedTime; }
            set { SetValue(ref m_startedTime, value, "StartedTime"); }
        }

        public DateTime? OnLocationTime
        {
            get { return m_onLocationTime; }
            set { SetValue(ref m_onLocationTime, value, "OnLocationTime"); }
        }

        public DateTime? POBTime
        {
            get { return m_pOBTime; }
            set { SetValue(ref m_pOBTime, value, "POBTime"); }
        }

        public DateTime? DroppedTime
        {
            get { return m_droppedTime; }
            set { SetValue(ref m_droppedTime, value, "DroppedTime"); }
        }

        public bool IsGreeter
        {
            get { return m_isGreeter; }
            set { SetValue(ref m_isGreeter, value, "IsGreeter"); }
        }

        public bool IsAssigned
        {
            get { return m_isAssigned; }
            set { SetValue(ref m_isAssigned, value, "IsAssigned"); }
        }

        public bool IsCarNotUsed
        {
            get { return m_isCarNotUsed; }
            set { SetValue(ref m_isCarNotUsed, value, "IsCarNotUsed"); }
        }

        public bool IsGiveBack
        {
            get { return m_isGiveBack; }
            set { SetValue(ref m_isGiveBack, value, "IsGiveBack"); }
        }

        public bool IsPOBEstimatedArrival
        {
            get { return m_isPOBEstimatedArrival; }
            set { SetValue(ref m_isPOBEstimatedArrival, value, "IsPOBEstimatedArrival"); }
        }

        public bool ShowPassengerEnroute
        {
            get { return m_showPassengerEnroute; }
            set { SetValue(ref m_showPassengerEnroute, value, "ShowPassengerEnroute"); }
        }

        public bool Viewed
        {
            get { return m_viewed; }
            set { SetValue(ref m_viewed, value, "Viewed"); }
        }

        /// <summary>
        /// Assigning a new list raises PropertyChanged even if its contents are equal, because
        /// SetValue compares lists by reference. Changing the existing list in place raises
        /// nothing.
        /// </summary>
        public List<LocalStop> Stops
        {
            get { return m_stops; }
            set { SetValue(ref m_stops, value, "Stops"); }
        }

        public List<Drivers> DriverCollection
        {
            get { return m_driverCollection; }
            set { SetValue(ref m_driverCollection, value, "DriverCollection"); }
        }

        public List<ReservationVendorVehicle> VendorVehicleCollection
        {
            get { return m_vendorVehicleCollection; }
            set { SetValue(ref m_vendorVehicleCollection, value, "VendorVehicleCollection"); }
        }

        /// <summary>
        /// The stop the passenger is picked up at: the one marked pickup, else the first.
        /// </summary>
        public LocalStop PickupStop
        {
            // Example: Stops [A, B] with only B marked pickup gives B. [A, C] with no pickup flag
            // gives A. Null or empty Stops gives null, and so do the three pickup properties
            // below.
            get { return Stops?.FirstOrDefault(s => s.IsPickUp) ?? Stops?.FirstOrDefault(); }
        }

        public string PickupFormattedAddress
        {
            get { return PickupStop?.FormattedAddress; }
        }

        public double? PickupLatitude
        {
            get { return PickupStop?.Latitude; }
        }

        public double? PickupLongitude
        {
            get { return PickupStop?.Longitude; }
        }

        /// <summary>
        /// Takes the values of a (new) summary. The trip state only moves forward: a state the user has
        /// already reached locally is kept.
        /// </summary>
        public void Update(CurrentReservationSummary summary)
        {
            // A null summary changes nothing, so earlier values and the current state stay as they
            // were.
            if (summary == null)
            {
                return;
            }

            m_summary = summary;
            ReservationID = summary.ReservationID;
            ReservationNumber = summary.ReservationNumber;
            SecureID = summary.SecureID;
            PassengerName = summary.PassengerName;
            PassengerAccountSecureID = summary.PassengerAccountSecureID;
            GreeterAccountID = summary.GreeterAccountID;
            VendorID = summary.VendorID;
            VendorName = summary.VendorName;
            PriceLevelID = summary.PriceLevelID;
            TripType = summary.TripType;
            VehicleType = summary.VehicleType;
            PickupTime = summary.PickupTime;
            SpotTime = summary.SpotTime;
            TripEndTimeUTC = summary.TripEndTimeUTC;
            IsGreeter = summary.IsGreeterFlag;
            // For greeter trips the reservation counts as assigned when either the tracking ID or
            // the greeter account ID is set. Otherwise only the driver ID decides. IsSet treats
            // null, empty and the InvalidId marker all as unset.
            IsAssigned = summary.IsGreeterFlag ? IsSet(summary.GreeterTrackingID) || IsSet(summary.GreeterAccountID) : IsSet(summary.ascDriverID);
            // The ?? keeps a time already held locally, so a later summary can neither clear nor
            // overwrite it. Only a missing local time is filled, converted from UTC to local time.
            OnLocationTime = OnLocationTime ?? summary.OnLocationTimeUTC?.ToLocalTime();
            // The reported POB time is used first; the GPS-derived time is the fallback only when
            // the reported one is null.
            POBTime = POBTime ?? (summary.POBTimeUTC ?? summary.GPSPOBTimeUTC)?.ToLocalTime();
            DroppedTime = DroppedTime ?? summary.DroppedTimeUTC?.ToLocalTime();

            // The state is taken from the merged local times, not from the summary alone, so a
            // time recorded locally still counts after a server refresh.
            var state = StateFromTimes();
            // NotStarted never replaces the state. Otherwise the state changes when the current
            // one is Unavailable or when the times' state has a higher enum value. Example: from
            // Unavailable, a summary with a POB time sets PassengerOnBoard. A later summary with
            // no times keeps every time, so the state stays.
            if (state != ReservationState.NotStarted && (state > CurrentState || CurrentState == ReservationState.Unavailable))
            {
                CurrentState = state;
            }
        }

        /// <summary>
        /// Takes the values of the reservation's details and raises Updated.
        /// </summary>
        public void Update(CurrentReservationDetails details)
        {
            if (details == null)
            {
                return;
            }

            EventSecureID = details.EventSecureID;
            PassengerSecureID = details.PassengerSecureID;
            PassengerCellPhone = details.PassengerCellPhone;
            DriverName = details.DriverName;
            DriverPhone = details.DriverPhone;
            GreeterName = details.GreeterName;
            GreeterPhone = details.GreeterPhone;
            VendorQCI = details.VendorQCI;
            VendorType = details.VendorType;
            Market = details.Market;
            MeetLocation = details.MeetLocation;
            NameBoardName = details.NameBoardName;
            Price = details.Price;
            AuthorizedWaitTime = details.AuthorizedWaitTime;
            DriverInstructions = details.DriverInstructions;
            VendorVehicleSecureID = details.VendorVehicleSecureID;
            VehicleLicensePlate = details.VehicleLicensePlate;
            VehicleMakeModel = details.VehicleMakeModel;
            IsCarNotUsed = details.IsCarNotUsed;
            IsGiveBack = details.IsGiveBack;
            IsPOBEstimatedArrival = details.IsPOBEstimatedArrival;
            ShowPassengerEnroute = details.ShowPassengerEnroute;
            // The lists from the details object are stored as they are, not copied, so the details
            // and this object share the same list instances.
            Stops = details.Stops;
            DriverCollection = details.DriverCollection;
            VendorVehicleCollection = details.VendorVehicleCollection;
            // The pickup properties have no setters, so their change is announced here after Stops
            // has been replaced. They are announced on every call, whether or not the pickup stop
            // actually changed.
            OnPropertyChanged("PickupStop");
            OnPropertyChanged("PickupFormattedAddress");
            OnPropertyChanged("PickupLatitude");
            OnPropertyChanged("PickupLongitude");

            // Updated is raised last, after every property is set, so handlers see the complete
            // details. Update(summary) never raises it.
            Updated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The summary this reservation was made from, with the trip times the user has set since.
        /// </summary>
        public CurrentReservationSummary GetSummary()
        {
            // With no stored summary a new one is created and kept. Summary fields this class does
            // not track stay at their defaults in it.
            var summary = m_summary ?? new CurrentReservationSummary();
            summary.ReservationID = ReservationID;
            summary.ReservationNumber = ReservationNumber;
            summary.SecureID = SecureID;
            summary.PassengerName = PassengerName;
            summary.PassengerAccountSecureID = PassengerAccountSecureID;
            summary.GreeterAccountID = GreeterAccountID;
            summary.VendorID = VendorID;
            summary.VendorName = VendorName;
            summary.PriceLevelID = PriceLevelID;
            summary.TripType = TripType;
            summary.VehicleType = VehicleType;
            summary.PickupTime = PickupTime;
            summary.SpotTime = SpotTime;
            summary.TripEndTimeUTC = TripEndTimeUTC;
            summary.IsGreeterFlag = IsGreeter;
            // Local times go back as UTC. When a time is null locally, the summary's own value
            // stays. Example: a POBTime filled from GPSPOBTimeUTC is written into POBTimeUTC,
            // while GPSPOBTimeUTC itself is left unchanged.
            summary.OnLocationTimeUTC = OnLocationTime?.ToUniversalTime() ?? summary.OnLocationTimeUTC;
            summary.POBTimeUTC = POBTime?.ToUniversalTime() ?? summary.POBTimeUTC;
            summary.DroppedTimeUTC = DroppedTime?.ToUniversalTime() ?? summary.DroppedTimeUTC;
            // This matters only when the summary was newly created, so that later calls reuse and
            // return the same object.
            m_summary = summary;
            return summary;
        }

        // the state the trip's times show (ReservationStateHandler starts from it too)
        internal ReservationState StateFromTimes()
        {
            // The checks run from the latest step backward, so the furthest recorded time decides.
            // With both POBTime and OnLocationTime set, the result is PassengerOnBoard.
            if (DroppedTime != null)
            {
                return ReservationState.PassengerDropped;
            }
            if (POBTime != null)
            {
                return ReservationState.PassengerOnBoard;
            }
            if (OnLocationTime != null)
            {
                return ReservationState.OnLocation;
            }
            if (StartedTime != null)
            {
                return ReservationState.EnRoute;
            }
            return ReservationState.NotStarted;
        }

        private static bool IsSet(string id)
        {
            return !string.IsNullOrEmpty(id) && id != StringConstants.InvalidId;
        }

        private void SetValue<T>(ref T field, T value, string propertyName)
        {
            // EqualityComparer compares strings, DateTimes, enums and nullable values by value,
            // but lists by reference. An equal value returns early, so no PropertyChanged fires.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            OnPropertyChanged(propertyName);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // This method is protected so that derived classes can announce computed properties
            // too. With no subscriber, nothing happens.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
