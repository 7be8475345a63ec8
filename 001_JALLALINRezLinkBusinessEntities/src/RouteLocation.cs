/*
 * Holds one location on a route as plain settable properties: numeric ids paired with display
 * names for city, state, country and market, plus an address book id, address and two airport
 * codes. It has no logic; each property is written as an XML attribute of a RouteLocation element
 * and as a data contract member.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Serializable]
    [XmlRoot(ElementName = "RouteLocation")]
    public class RouteLocation
    {
        /// <summary>
        /// The int ids have no null state, so an unset id is sent as 0.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int AddressBookId { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Address { get; set; }

        [XmlAttribute]
        [DataMember]
        public int CityId { get; set; }

        [XmlAttribute]
        [DataMember]
        public string City { get; set; }

        [XmlAttribute]
        [DataMember]
        public int StateId { get; set; }

        [XmlAttribute]
        [DataMember]
        public string State { get; set; }

        [XmlAttribute]
        [DataMember]
        public int CountryId { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Country { get; set; }

        [XmlAttribute]
        [DataMember]
        public int MarketId { get; set; }

        [XmlAttribute]
        [DataMember]
        public string MarketName { get; set; }

        [XmlAttribute]
        [DataMember]
        public string AirportCode3 { get; set; }

        [XmlAttribute]
        [DataMember]
        public string AirportCode4 { get; set; }
    }
}
