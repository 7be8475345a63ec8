using System;
using Zalretor.Chauffeur.Constants;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// A device status (location, battery, user state) reported to the API; queued locally until sent.
    /// The app's own counterpart of JALLALIN.RezLink.BusinessEntities.DeviceStatusMessage (string ids, ApplicationDeviceID).
    /// </summary>
    public class DeviceStatusMessage : AutoPrimaryKey
    {
        public string ApplicationDeviceID { get; set; }
        public AppType AppType { get; set; }
        public int BatteryRemaining { get; set; }
        public double Bearing { get; set; }
        public string DeviceInfo { get; set; }
        public string DriverID { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public LocationAccuracy LocationAccuracy { get; set; }
        public LocationProvider LocationProvider { get; set; }
        public LocationValidity LocationValidity { get; set; }
        public string ReservationID { get; set; }
        public double Speed { get; set; }
        public DateTime TimeStamp { get; set; }
        public int UTCOffset { get; set; }
        public string UserName { get; set; }
        public UserState UserState { get; set; }
    }

    /// <summary>
    /// A trip state change waiting to be sent to the API (queue item).
    /// </summary>
    public class TripProcessStateLog : AutoPrimaryKey
    {
        public string ReservationID { get; set; }
        public string DriverID { get; set; }
        public TripProcessState TripProcessState { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    /// <summary>
    /// A reservation state change, action or note waiting to be sent to the API (queue item).
    /// </summary>
    public class ReservationActivityCacheItem : AutoPrimaryKey
    {
        public string ReservationID { get; set; }
        public string ReservationNumber { get; set; }
        public bool IsGreeterFlag { get; set; }
        // set for a state change
        public ReservationState? State { get; set; }
        public string StateData { get; set; }
        public string AddressBookID { get; set; }
        // set for an action
        public ReservationAction? Action { get; set; }
        public string PhoneNumber { get; set; }
        public string Notes { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
