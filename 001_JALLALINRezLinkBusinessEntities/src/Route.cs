/*
 * Describes one route by ID and sales-tax rate, with pickup and drop-off RouteLocation child
 * elements. ToXmlString serializes the whole route, including both locations, through the shared
 * XML helper.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(ElementName = "Route")]
    [DataContract]
    [Serializable]
    public class Route
    {
        [XmlAttribute]
        [DataMember]
        public int RouteId { get; set; }

        [XmlAttribute]
        [DataMember]
        public decimal SalesTaxRate { get; set; }

        /// <summary>
        /// Null locations are left out of the XML.
        /// </summary>
        [XmlElement]
        [DataMember]
        public RouteLocation PickUp { get; set; }

        [XmlElement]
        [DataMember]
        public RouteLocation DropOff { get; set; }

        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
