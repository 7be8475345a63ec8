/*
 * Lists VehicleType items. The XML root element is named VehicleCollection in the empty namespace,
 * not after this class.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using JALLALIN.RezLink.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "VehicleCollection")]
    public class VehicleTypeCollection : Collection<VehicleType>
    {
        /// <summary>
        /// Returns the XML that XmlSerializerDeserializer produces for the whole list, as a string.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
