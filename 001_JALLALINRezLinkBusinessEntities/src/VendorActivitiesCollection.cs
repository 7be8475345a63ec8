/*
 * Lists VendorActivities items under a VendorActivitiesCollection root in the empty namespace.
 */
using JALLALIN.RezLink.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(Namespace = "", ElementName = "VendorActivitiesCollection")]
    [System.Serializable]
    [CollectionDataContract]
    public class VendorActivitiesCollection : Collection<VendorActivities>
    {
        /// <summary>
        /// Serializes the whole list through XmlSerializerDeserializer and returns the string form.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
