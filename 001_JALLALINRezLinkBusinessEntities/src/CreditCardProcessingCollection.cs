/*
 * Holds an ordered list of CreditCardProcessing records that serializes under a
 * CreditCardProcessingCollection root, and can return itself as XML text.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(ElementName = "CreditCardProcessingCollection")]
    [CollectionDataContract]
    public class CreditCardProcessingCollection : Collection<CreditCardProcessing>
    {
        public string ToXmlString()
        {
            // Passes the whole collection to the shared serializer helper and returns the result's
            // ToString text.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
