/*
 * Describes a ground transport order as plain data. The order holds identifiers, status codes,
 * contact and passenger details, and a list of locations. Each location holds an address, an
 * optional arrival time and notes. None of the types has logic or validation, so every rule about
 * which fields are filled is kept by the code that builds or reads them.
 */
using System;
using System.Collections.Generic;

namespace JALLALIN.RezLink.BusinessEntities
{
    public class FlightBridgeAddress
    {
        public string Name { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string StateProviceName { get; set; }
        public string StateProviceIsoCode { get; set; }
        public string CountryName { get; set; }
        public string CountryIsoCode { get; set; }
        public string PostalCode { get; set; }
        /// <summary>
        /// Latitude and Longitude are typed as Object, so any value, number or string alike, is
        /// accepted; readers must check the runtime type before using it as a coordinate.
        /// </summary>
        public Object Latitude { get; set; }
        public Object Longitude { get; set; }
    }

    public class FlightBridgeLocation
    {
        public FlightBridgeAddress Address { get; set; }
        /// <summary>
        /// Nullable, so a location may carry no estimated time at all.
        /// </summary>
        public DateTime? Eta { get; set; }
        public string Notes { get; set; }
    }

    public class FlightBridgeGroundOrder
    {
        public string CancellationNumber { get; set; }
        public int OrderVersion { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// ArrivalOrDeparture, RequestorStatus and ProviderStatus are raw integers with no enum or
        /// range check, so any int is stored as given.
        /// </summary>
        public int ArrivalOrDeparture { get; set; }
        public int ProviderId { get; set; }
        public int ProviderLocationId { get; set; }
        public string Notes { get; set; }
        public string NotesFromVendor { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string ConfirmationNumber { get; set; }
        public string PaymentMethod { get; set; }
        public string CustomerIdentifier { get; set; }
        public string CustomerName { get; set; }
        public string ContactName { get; set; }
        public string ContactPhoneNumber { get; set; }
        public string ContactEmailAddress { get; set; }
        public string FboLocationIdentifier { get; set; }
        public string FboName { get; set; }
        public string AirportIcao { get; set; }
        public string AirportIata { get; set; }
        public string OrderExternalIdentifier { get; set; }
        public int RequestorStatus { get; set; }
        public int ProviderStatus { get; set; }
        public string EndDateLocal { get; set; }
        public string VehicleType { get; set; }
        public int NumberOfPassengers { get; set; }
        public bool OversizedLuggage { get; set; }
        public bool ChildSeatRequested { get; set; }
        public string PassengerCellPhone { get; set; }
        public bool ApprovedWait { get; set; }
        /// <summary>
        /// Null until assigned; code reading Locations must check for null as well as for an empty
        /// list.
        /// </summary>
        public List<FlightBridgeLocation> Locations { get; set; }
        public string OrderNumber { get; set; }
        public string CompanyIdentifier { get; set; }
        public string ClientOrderInfo { get; set; }
        public string LocationIdentifier { get; set; }
        public string TripNumber { get; set; }
        public string OrderForPersonFirstName { get; set; }
        public string OrderForPersonLastName { get; set; }
        public string OrderForPersonExternalId { get; set; }
        public string OrderForPersonFlightBridgeId { get; set; }
        public string OrderPersonTravelerType { get; set; }
        public string OrderDescription { get; set; }
        /// <summary>
        /// StartDate is not nullable and reads DateTime.MinValue when unset, whereas EndDate is
        /// nullable; StartDateLocal and EndDateLocal are separate strings that nothing here keeps
        /// in step with these values.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string StartDateLocal { get; set; }
        public string AirportRegionalCode { get; set; }
        public string AircraftTailNumber { get; set; }
        /// <summary>
        /// Kept as text, so a value such as "2.5" is neither parsed nor checked here.
        /// </summary>
        public string DurationInHours { get; set; }
    }
}
