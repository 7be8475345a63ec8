/*
 * Lists MobileDeviceTracking entries and serializes the whole list to an XML string through the
 * shared serializer helper, under the root element MobileDeviceTrackingdetails with no namespace.
 */
using System;
using System.Collections.ObjectModel;
using JALLALIN.RezLink.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "MobileDeviceTrackingdetails")]
    public class MobileDeviceTrackingCollection : Collection<MobileDeviceTracking>
    {
        public String ToXmlString()
        {

            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
