/*
 * Serializable list of VendorNotification items that can turn itself into an XML string through
 * the project's XmlSerializerDeserializer helper.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract()]
    public class VendorNotificationCollection : Collection<VendorNotification>
    {
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
