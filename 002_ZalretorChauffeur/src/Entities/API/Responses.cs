using System;
using System.Collections.Generic;

namespace Zalretor.Chauffeur.Entities.API
{
    // Replies of the vendor API. StatusCode "00" means success.

    public class Status
    {
        public const string SuccessCode = "00";

        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
    }

    public class GenericResponse : Status
    {
        public bool IsStatusValid => StatusCode == SuccessCode;
    }

    /// <summary>
    /// Masked (proxy) phone numbers for calling a passenger; kept in AppSettings until SessionExpiresDT.
    /// </summary>
    public class MaskedPhoneNumberInfo : GenericResponse
    {
        // the reservation's secure id
        public string ReservationID { get; set; }
        public string ToMaskedNumber { get; set; }
        public string TwilioSessionID { get; set; }
        public DateTime SessionExpiresDT { get; set; }
    }

    public class SaveVendorVehicleResponseLocal : GenericResponse
    {
        public bool IsSuccessful { get; set; }
        public string VendorVehicleID { get; set; }
        public string VendorVehicleSecureID { get; set; }
    }

    public class GiveBackTrip
    {
        // whether the reservation may be given back; Message says why not
        public bool IsGiveBack { get; set; }
        public string Message { get; set; }
        public List<GiveBackTripReasons> GiveBackTripReasons { get; set; }
    }

    public class GiveBackTripReasons
    {
        public string Reason { get; set; }
        public string SortOrder { get; set; }
    }

    public class ForgotPassword : GenericResponse
    {
    }

    public class UpdatePassword : GenericResponse
    {
    }

    /// <summary>
    /// The trip state the API holds for the user's current trip.
    /// </summary>
    public class TripStatusMessage
    {
        public string ReservationID { get; set; }
        public Constants.TripProcessState TripProcessState { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    /// <summary>
    /// How many items each data set has on the server.
    /// </summary>
    public class ItemCounts
    {
        public int CurrentReservations { get; set; }
        public int ImmediateActions { get; set; }
        public int MarketReservations { get; set; }
        public int UserMessages { get; set; }
    }
}
