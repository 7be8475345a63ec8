/*
 * Quote result that shares its pricing and itinerary fields with ReservationResponseObj but has no
 * reservation number, customer reservation number or decline reason. ReservationTotal is a
 * decimal, TripDuration is a float, and both arrays stay null until filled.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class RateResponseObj
    {
        public int CustomerTransactionID;
        public string DisclaimerMessage;
        public string ChargesDisclaimer;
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
