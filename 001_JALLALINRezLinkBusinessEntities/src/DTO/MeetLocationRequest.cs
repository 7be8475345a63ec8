/*
 * Request object for a meet-location request. It identifies the account and the passenger, each by
 * a numeric ID and a secure-ID string, and gives the pickup place and time, baggage and curbside
 * options, pre-clearance countries, price level, trip type and vehicle. It adds these to
 * BaseRequest and exposes them through IMeetLocationRequest, IHasAccountID and IHasPassengerID.
 */
using JALLALIN.RezLink.BusinessEntities.Enumerations;
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using JALLALIN.RezLink.Utility.Extensions;
using JALLALIN.RezLink.BusinessEntities.Enumerations.Service;
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    public class MeetLocationRequest : BaseRequest, IMeetLocationRequest, IHasAccountID, IHasPassengerID
    {
        [DataMember]
        public int AccountID { get; set; }
        [DataMember]
        public string AccountSecureID { get; set; }
        [DataMember]
        public int AddressBookID { get; set; }
        [DataMember]
        public bool BaggageMeet { get; set; }
        [DataMember]
        public bool CurbsideMeet { get; set; }
        /// <summary>
        /// PickupDateTime is a non-nullable DateTime, so an unset value is DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember]
        public DateTime PickupDateTime { get; set; }
        [DataMember]
        public int PassengerID { get; set; }
        [DataMember]
        public string PassengerSecureID { get; set; }
        [DataMember]
        public Location PickupLocation { get; set; }
        [DataMember]
        public CountryCollection PreCleranceCountries { get; set; }
        [DataMember]
        public int PriceLevelID { get; set; }
        [DataMember]
        public string TripType { get; set; }
        [DataMember]
        public int VehicleID { get; set; }
    }
}
