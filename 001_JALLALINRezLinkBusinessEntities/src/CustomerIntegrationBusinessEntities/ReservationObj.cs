/*
 * Full booking request combining customer and internal transaction identifiers, the booking agent,
 * and the payment method with card type, last four digits and expiry. It also carries passenger
 * contact details, three numbered order label and value pairs, and vendor instructions. The trip
 * itself is described by pickup time, vehicle, passenger count, trip type, duration, luggage,
 * locations and additional passengers.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class ReservationObj
    {
        public string CustomerReservationNumber;
        public int CustomerTransactionID;
        public int ZalretorTxnID;
        public string ReservationNumber;
        public string BookingAgentName;
        public string BookingAgentPhoneNumber;
        public string BookingAgentEmailAddress;
        public string ReservationNotes;
        public BillingType PaymentMethod;
        public LLCardType CCCardType;
        public string CCLast4Digits;
        public DateTime ExpDate;
        public string CardHolderName;
        public string BillingAgentName;
        public string PassengerFirstName;
        public string PassengerLastName;
        public string PassengerEmailAddress;
        public string PassengerCellPhone;
        public string CustomerOrderLabel1;
        public string CustomerOrderLabel2;
        public string CustomerOrderLabel3;
        public string CustomerOrderValue1;
        public string CustomerOrderValue2;
        public string CustomerOrderValue3;
        public string VendorSpecialInstructions;
        public string providerResNo;
        public DateTime PickUpDateTime;
        public LLVehicle VehicleType;
        public Int32 NumberOfPassengers;
        public TripType TripType;
        public float TripDuration;
        public Int32 PiecesOfLuggage;
        /// <summary>
        /// Both arrays are null until assigned, so readers must check them before iterating.
        /// </summary>
        public ReservationLocationObj[] ReservationLocations;
        public AdditionalPassengerObj[] AdditionalPassengers;
    }
}
