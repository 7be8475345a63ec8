using System;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// A reservation offered on the market that a vendor can take.
    /// </summary>
    public class MarketReservation
    {
        public string ReservationID { get; set; }
        public string ReservationNumber { get; set; }
        public DateTime PickupDateTime { get; set; }
        public string PickupInformation { get; set; }
        public string DropoffInformation { get; set; }
        public string VehicleType { get; set; }
        public string TripType { get; set; }
        public string PriceLevelID { get; set; }
        public string Market { get; set; }
        public string Price { get; set; }
    }

    public class MarketReservationDetails
    {
        public string ReservationID { get; set; }
        public string ReservationNumber { get; set; }
        public string PickupLocationSummary { get; set; }
        public string DropoffLocationSummary { get; set; }
        public string AuthorizedWaitTime { get; set; }
        // false when the reservation can no longer be taken; Message says why
        public bool IsSubmitFlag { get; set; }
        public string Message { get; set; }
        public string OverlapMessage { get; set; }
    }
}
