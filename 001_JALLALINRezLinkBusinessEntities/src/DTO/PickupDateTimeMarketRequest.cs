/*
 * Request carrying an account, a passenger and a reservation, each as an obsolete ID plus a secure
 * string ID. It also holds trip type, vehicle ID, pickup time and pickup location. Every value
 * goes through the inherited keyed store, as in BaseRequest.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class PickupDateTimeMarketRequest : BaseRequest, IHasAccountID, IHasPassengerID, IHasReservationID
    {
        /// <summary>
        /// Each obsolete ID and its secure counterpart use separate keys, so setting one leaves the
        /// other untouched.
        /// </summary>
        [System.Obsolete("Use AccountSecureID instead, if possible")]
        [DataMember]
        public int AccountID
        {
            get { return GetValue<int>("AccountID"); }
            set { SetValue(value, "AccountID"); }
        }

        [DataMember]
        public string AccountSecureID
        {
            get { return GetValue<string>("AccountSecureID"); }
            set { SetValue(value, "AccountSecureID"); }
        }

        [System.Obsolete("Use PassengerSecureID instead, if possible")]
        [DataMember]
        public int PassengerID
        {
            get { return GetValue<int>("PassengerID"); }
            set { SetValue(value, "PassengerID"); }
        }

        [DataMember]
        public string PassengerSecureID
        {
            get { return GetValue<string>("PassengerSecureID"); }
            set { SetValue(value, "PassengerSecureID"); }
        }

        [DataMember]
        public string TripType
        {
            get { return GetValue<string>("TripType"); }
            set { SetValue(value, "TripType"); }
        }

        [DataMember]
        public int VehicleID
        {
            get { return GetValue<int>("VehicleID"); }
            set { SetValue(value, "VehicleID"); }
        }

        /// <summary>
        /// A string, so its format is set by whoever builds the request and is not checked here.
        /// </summary>
        [DataMember]
        public string PickupDateTime
        {
            get { return GetValue<string>("PickupDateTime"); }
            set { SetValue(value, "PickupDateTime"); }
        }

        /// <summary>
        /// Unlike AccountID and PassengerID, this obsolete ID is a string rather than an int.
        /// </summary>
        [System.Obsolete("Use ReservationSecureID, instead if possible")]
        [DataMember]
        public string ReservationID
        {
            get { return GetValue<string>("ReservationID"); }
            set { SetValue(value, "ReservationID"); }
        }

        [DataMember]
        public string ReservationSecureID
        {
            get { return GetValue<string>("ReservationSecureID"); }
            set { SetValue(value, "ReservationSecureID"); }
        }

        [DataMember]
        public Location PickupLocation
        {
            get { return GetValue<Location>("PickupLocation"); }
            set { SetValue(value, "PickupLocation"); }
        }
    }
}
