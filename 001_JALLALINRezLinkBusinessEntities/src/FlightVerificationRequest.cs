using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Represents a flight verification request and its properties.
    /// </summary>
    [DataContract]
    [XmlRoot]
    public class FlightVerificationRequest
    {
        /// <summary>
        /// Gets/sets the IsPickup.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool IsPickup { get; set; }

        /// <summary>
        /// Gets/sets the DepartureDate.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DateTime DepartureDate { get; set; }

        /// <summary>
        /// Gets/sets the DepartureAirportCode.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DepartureAirportCode { get; set; }
        
        /// <summary>
        /// Gets/sets the ArrivalDate.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DateTime ArrivalDate { get; set; }

        /// <summary>
        /// Gets/sets the ArrivalAirportCode.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ArrivalAirportCode { get; set; }

        /// <summary>
        /// Gets/sets the FlightNumber.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets/sets the AirlineCode.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string AirlineCode { get; set; }

        /// <summary>
        /// Gets/sets the ReservationID.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int ReservationID { get; set; }
    }
}
