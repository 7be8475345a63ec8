/*
 * Trip record with pickup and drop-off times and coordinates, address-book details, status,
 * driver, vendor, vehicle and passenger. Intermediate stops are held as an array of LLStopObj.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class LLReservationObj
    {
        public string ReservationNumber;
        /// <summary>
        /// SpotTime is a separate DateTime beside PickUpDateTime, and both stay DateTime.MinValue
        /// when unset.
        /// </summary>
        public DateTime PickUpDateTime;
        public DateTime SpotTime;
        public double PickupLatitude;
        public double PickupLongitude;
        public double DropOffLatitude;
        public double DropOffLongitude;
        public int DriverNumber;
        public int VendorNumber;
        public double Duration;
        public string PickupLocationSummary;
        public string DropOffLocationSummary;
        public int PickupAddressBookID;
        public string PickupAddressType;
        public string PickupAddressCategory;
        public int DropOffAddressBookID;
        public string DropOffAddressType;
        public string DropOffAddressCategory;
        public string Status;
        public string VehicleNumber;
        public int PassengerID;
        public int PassengerNumber;
        public string PassengerName;
        public int ascPilotID;
        /// <summary>
        /// Null until assigned; each stop carries its own SeqNo alongside its position in the
        /// array.
        /// </summary>
        public LLStopObj[] Stops;

    }

    /// <summary>
    /// One intermediate stop: sequence number, location summary, address-book ID, type and
    /// category, and latitude and longitude as doubles.
    /// </summary>
    public class LLStopObj
    {
        public int SeqNo;
        public string StopLocationSummary;
        public int StopAddressBookID;
        public string StopAddressType;
        public string StopAddressCategory;
        public double StopLatitude;
        public double StopLongitude;

    }
}
