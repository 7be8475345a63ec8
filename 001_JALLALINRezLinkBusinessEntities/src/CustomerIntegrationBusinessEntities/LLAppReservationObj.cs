/*
 * Flat record of one trip with account, passenger, pickup and drop-off summaries, customer and
 * vendor totals, vendor, driver, onboard and drop times, and stored card details. Unset DateTime
 * fields stay DateTime.MinValue.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class LLAppReservationObj
    {
        public string TripNumber;
        public int AccountID;
        public string AccountName;
        public int PassengerID;
        public string PassengerName;
        public DateTime PickupDateTime;
        public string PickupLocationSummary;
        public string DropOffLocationSummary;
        public decimal CustomerTotal;
        public decimal VendorTotal;
        public int VendorID;
        public int DriverID;
        public DateTime PaxOnBoardTime;
        public DateTime PaxDroppedTime;
        /// <summary>
        /// These three strings start empty rather than null, unlike the other string fields.
        /// </summary>
        public string PassengerEmail = String.Empty;
        public string VendorName = String.Empty;
        public string DriverName = String.Empty;
        public string BricToken;
        public int ExpMonth;
        public int ExpYear;
        public string CardNumberLast4Digits;
        public string CreditCardType;
    }
}
