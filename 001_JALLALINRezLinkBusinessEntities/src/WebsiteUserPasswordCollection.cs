/*
 * Defines an ordered, index-addressable list of WebsitePassword items that serializes under the
 * root element WebsiteUserPasswordCollection and renders itself to XML through the shared helper.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable()]
    [XmlRoot(ElementName = "WebsiteUserPasswordCollection")]
    [CollectionDataContract()]
    public class WebsiteUserPasswordCollection : Collection<WebsitePassword>
    {
        public string ToXmlString()
        {
            return Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
