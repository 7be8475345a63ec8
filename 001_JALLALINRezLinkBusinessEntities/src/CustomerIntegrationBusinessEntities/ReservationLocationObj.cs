/*
 * One location on a reservation, with SeqNo for its place in the list and a LocationType. It also
 * holds the street address and phone, optional airport, flight, rail and cruise details, and
 * meet-and-greet text. FlightArrivalTime stays DateTime.MinValue if it is never set.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class ReservationLocationObj
    {
        public int SeqNo;
        public LocationType LocationType;
        public string AddressName;
        public string AddressLine1;
        public string AddressLine2;
        public string City;
        public string State;
        public string PostalCode;
        public string Country;
        public string Phone;
        public string AirportCode3;
        public string AirportCode4;
        public string AirLine;
        public string FlightNumber;
        public string TailNumber;
        public DateTime FlightArrivalTime;
        public string TrainStationCode;
        public string TrainName;
        public string CruiseLine;
        public string ShipName;
        public string MeetTitle;
        public string MeetInstructions;
    }
}
