/*
 * List of QRCode items serialized under a QRCodes root element with no namespace; ToXmlString
 * passes the whole list to the shared XML helper.
 */
using JALLALIN.RezLink.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "QRCodes", Namespace = "")]
    public class QRCodeCollection : Collection<QRCode>
    {
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
