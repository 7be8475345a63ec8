/*
 * Booking result that echoes the customer reservation number and both transaction IDs. It adds the
 * reservation number, disclaimer and charges disclaimer, decline reason and error text, along with
 * priced trip details and charge lines.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class ReservationResponseObj
    {
        public string CustomerReservationNumber;
        public int CustomerTransactionID;
        public int ZalretorTxnID;
        public string ReservationNumber;
        public string DisclaimerMessage;
        public string ChargesDisclaimer;
        public string DeclineReason;
        public string ErrorMessage;
        public DateTime PickUpDateTime;
        public LLVehicle VehicleType;
        public TripType TripType;
        public float TripDuration;
        public decimal ReservationTotal;
        public ReservationLocationObj[] ReservationLocations;
        public ReservationChargesObj[] ReservationCharges;
    }
}
