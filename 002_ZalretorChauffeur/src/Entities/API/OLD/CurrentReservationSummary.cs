/*
 * Holds one current reservation as it is read from or written to JSON with Newtonsoft.Json,
 * storing plain values with no checks. Several properties take different names in the JSON, and
 * the price level is worked out from its stored identifier each time it is read.
 */
namespace Zalretor.Chauffeur.Entities.API
{
    using System;
    using Newtonsoft.Json;

    public class CurrentReservationSummary
    {
        public string ReservationID { get; set; }
        public string ReservationNumber { get; set; }
        public string PassengerName { get; set; }
        public string PassengerAccountID { get; set; }
        public string PassengerAccountSecureID { get; set; }

        /// <summary>
        /// JSON field "Vehicle" maps to this property.
        /// </summary>
        [JsonProperty("Vehicle")]
        public string VehicleType { set; get; }

        /// <summary>
        /// JSON field "PickupDateTime" maps to this property.
        /// </summary>
        [JsonProperty("PickupDateTime")]
        public DateTime PickupTime { get; set; }

        public string PriceLevelID { get; set; }
        /// <summary>
        /// Rebuilt from PriceLevelID on each read through PriceLevel's explicit conversion from
        /// string; JsonIgnore keeps it out of the JSON.
        /// </summary>
        [JsonIgnore]
        public PriceLevel PriceLevel { get { return (PriceLevel)this.PriceLevelID; } }

        public bool IsGreeterFlag { get; set; }
        public string GreeterAccountID { get; set; }
        public string GreeterTrackingID { get; set; }
        [JsonProperty("SpotDateTime")]
        public DateTime SpotTime { set; get; }
        public DateTime SpotTimeUTC { get; set; }
        /// <summary>
        /// JSON field "hours" fills this, kept as text.
        /// </summary>
        [JsonProperty("hours")]
        public string Duration { set; get; }
        public string TripType { get; set; }
        public string ascDriverID { get; set; }
        /// <summary>
        /// These stay null when the JSON leaves them out.
        /// </summary>
        public Nullable<DateTime> OnLocationTimeUTC { set; get; }
        public Nullable<DateTime> POBTimeUTC { set; get; }
        public Nullable<DateTime> GPSPOBTimeUTC { set; get; }
        public Nullable<DateTime> DroppedTimeUTC { set; get; }

        public DateTime TripEndTimeUTC { get; set; }

        public string ReservationStatus { set; get; }
        public string SecureID { set; get; }
        public Nullable<DateTime> EstimatedArrivalTime { get; set; }
        public string VendorID { get; set; }
        public string VendorName { get; set; }


    }

}
