/*
 * One activity reported against a reservation, with a location URL, GPS position and speed, an
 * estimated arrival and estimated miles.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class LLReservationActivities
    {
        public string ReservationNumber;
        /// <summary>
        /// Both DateTime fields default to the local time at construction, so an unset value reads
        /// as that moment rather than DateTime.MinValue.
        /// </summary>
        public DateTime ActualActivityDateTime = DateTime.Now;
        public string Activity;
        public string OnLocationURL;
        public double GPSLongitude;
        public double GPSLatitude;
        public double GPSSpeed;
        public DateTime EstimatedArrivalTime = DateTime.Now;
        public int EstimatedMiles;
    }
}
