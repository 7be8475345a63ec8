/*
 * Holds an integer MinimumCancellationHours for one market and vehicle type, plus a collection
 * type that serializes many such rows to XML. Properties are plain auto-properties with no change
 * notification.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.ObjectModel;

using System.Runtime.Serialization;

using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRootAttribute(ElementName = "VehicleCxlPolicyByMaket")]
    [Serializable()]
    [DataContract]
    public class VehicleCxlPolicyByMaket
    {
        [XmlAttribute(), DataMember]
        public int MarketID { get; set; }
        [XmlAttribute(), DataMember]
        public int VehicleTypeID { get; set; }
        [XmlAttribute(), DataMember]
        public string VehicleTypeName { get; set; }
        [XmlAttribute(), DataMember]
        public int MinimumCancellationHours { get; set; }
    }

    [Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "VehicleCxlPolicyByMaketCollection")]
   public class VehicleCxlPolicyByMaketCollection:Collection<VehicleCxlPolicyByMaket>
    {

            /// <summary>
            /// Returns the text of the StringBuilder built by XmlSerializerDeserializer for the
            /// whole collection.
            /// </summary>
            public String ToXmlString()
            {
                StringBuilder xml = XmlSerializerDeserializer.GetSerializedXmlString(this);
                return xml.ToString();
            }
        
    }
}
