/*
 * List of PushNotification items whose ToXmlString passes the whole list to the
 * XmlSerializerDeserializer helper and converts the result with ToString, under a
 * PushNotificationCollection root element.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName="PushNotificationCollection")]
    public class PushNotificationCollection : Collection<PushNotification>
    {
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
