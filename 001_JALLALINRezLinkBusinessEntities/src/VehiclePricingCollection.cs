/*
 * Lists VehiclePricing rows under a VehiclePricingCollection root, and carries MarketId and
 * RouteID on the list itself.
 */
using JALLALIN.RezLink.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [CollectionDataContract]
    [XmlRoot("VehiclePricingCollection")]
    public class VehiclePricingCollection : Collection<VehiclePricing>
    {

        /// <summary>
        /// These two values sit on the list object, beside the items rather than inside any
        /// VehiclePricing row.
        /// </summary>
        [XmlAttribute, DataMember]
        public int MarketId { get; set; }

        [XmlAttribute, DataMember]
        public int RouteID
        {
            get;
            set;
        }

        /// <summary>
        /// Serializes the whole list through XmlSerializerDeserializer and returns its string form.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
