/*
 * Holds an ordered list of ID/value parameter pairs for WCF data contracts and XML serialization,
 * and can render itself as an XML string.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [CollectionDataContract]
    [XmlRoot(ElementName = "Parameters")]
    public class Parameters : Collection<ParameterAttribute>
    {
        /// <summary>
        /// To the XML string.
        /// </summary>
        public string ToXmlString()
        {
            // Converts the shared serializer's result to a string with ToString.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
