/*
 * Groups a private address list and a recent trips list into one object so they travel together,
 * and turns the whole object into XML text through the shared XmlSerializerDeserializer helper.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [XmlRoot(ElementName = "PrivateAddressRecentTripCollection", Namespace = "")]
    public class PrivateAddressRecentTripCollection
    {
        /// <summary>
        /// An argument-free [XmlArrayItem] keeps the property name as the wrapper element and names
        /// each item element after its item type.
        /// </summary>
        [XmlArrayItem]
        [DataMember]
        public PrivateAddressCollection PrivateAddressCollection { get; set; }

        [XmlArrayItem]
        [DataMember]
        public RecentTripsCollection RecentTripsCollection { get; set; }

        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
