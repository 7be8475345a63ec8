/*
 * Carries one reservation's details to and from a vendor as a flat set of values: passenger,
 * pickup and drop-off, vehicle, driver, greeter, timing, price and location, plus a list of
 * overlapping reservations. Every member is an auto-property with no logic, so nothing validates
 * the values or ties fields together, and whatever a caller assigns is what gets serialized. The
 * attributes shape two serializers at once. DataContractSerializer sees each DataMember.
 * XmlSerializer writes most values as attributes of a single element, three string members as
 * child elements, and the overlap list as a nested array.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Unlike the vendor entities that derive from BaseBusinessEntity, this class has no base type
    /// and raises no change notification. No DataMember sets an Order, so DataContractSerializer
    /// writes the members alphabetically, and reordering the properties here does not change the
    /// order on the wire.
    /// </summary>
    [DataContract]
    [XmlRoot()]
    public class VendorMessage
    {
        /// <summary>
        /// Value-type members default to 0 or false and are always written. String members default
        /// to null, and XmlSerializer omits an attribute whose string value is null. On the XML
        /// side, a missing attribute and a null property therefore mean the same thing.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public int ReservationID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string SecureID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int WorkQID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string ReservationNumber { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int PaxID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PassengerName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string VendorOrderNumber { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string MeetingEventID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string MeetingName { get; set; }
        /// <summary>
        /// Spot and pickup times are kept as strings, with separate local, CST and UTC variants.
        /// Nothing here parses them or converts between them, so their format and whether they
        /// agree depend entirely on the code that fills them.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public string SpotTime { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string SpotTimeCST { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string FlightCity { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PickupSummary { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string DropOffSummary { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string VehicleID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string Vehicle { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string TripType { get; set; }
        /// <summary>
        /// Duration and Price are single-precision floats, so a value such as 19.99 is stored
        /// approximately, and the class does no rounding.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public float Duration { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public float Price { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string Greeter { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string DriverNumber { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string DriverID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string DriverSecureID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string DriverName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string ActionType { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PriceLevel { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PriceLevelID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string Select { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string Status { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string RemittanceAdvice { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string Deviation { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PUDateTime { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PUDateTimeCST { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PUDateTimeUTC { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string OnLocationTime { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string POBTime { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string GPSPOBTime { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string DroppedTime { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string EstimatedArrivalTime { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string Notes { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string NameBoard { get; set; }
        /// <summary>
        /// FileName, FilePath and Priority have no XmlAttribute, so XmlSerializer writes each as a
        /// child element rather than an attribute. DataContractSerializer treats them like every
        /// other member.
        /// </summary>
        [DataMember()]
        public string FileName { get; set; }
        [DataMember()]
        public string FilePath { get; set; }
        [DataMember()]
        public string Priority { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PaxCount { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool IsOverLap { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int VendorID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string VendorSecureID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string VendorName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string Terminal { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string AscGreeterID { get; set; }
        /// <summary>
        /// GreeterID, GreeterName, the greeter contact fields, IsGreeter, and the string Greeter
        /// and AscGreeterID are independent values, and nothing in this class keeps them consistent
        /// with one another.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public int GreeterID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string GreeterName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int GreeterContactID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string GreeterContactName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string GreeterContactNumber { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool IsGreeter { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int MapDuration { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int TravelMinutes { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool IsVehicleDevice { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int VehicleDeviceID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string VehicleDeviceName { get; set; }
        /// <summary>
        /// Coordinates are doubles that default to 0, so an unset pickup or drop-off reads as
        /// latitude 0, longitude 0 rather than as absent.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public double PickupLatitude { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public double PickupLongitude { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool PickupIsAirportOrFBO { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public double DropOffLatitude { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public double DropOffLongitude { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool DropOffIsAirportOrFBO { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool IsInOverLapMarkets { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int MarketID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string EndDateTime { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string SubSUVForSedan { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool IsPets { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool IsCarSeats { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public bool IsPOBOrDropped { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string VendorInstructions { get; set; }
        /// <summary>
        /// This is the only nested member. XmlArray makes XmlSerializer write a wrapping element
        /// with one child per overlapping reservation. The property starts null and has no
        /// initializer, so a caller adding items has to assign a collection first.
        /// </summary>
        [DataMember()]
        [XmlArray()]
        public VendorOverLapReservationsCollection OverlapReservationCollection { get; set; }

    }
}
