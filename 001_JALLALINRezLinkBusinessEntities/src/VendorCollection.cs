/*
 * Lists Vendor items under a VendorCollection root in the empty namespace, and can render itself
 * as XML.
 */
using JALLALIN.RezLink.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = ("VendorCollection"), Namespace = "")]
    public class VendorCollection : Collection<Vendor>
    {
        /// <summary>
        /// Returns the output of XmlSerializerDeserializer for this list as a string.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
