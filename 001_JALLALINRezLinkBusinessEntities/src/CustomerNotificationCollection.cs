/*
 * Ordered list of CustomerNotification objects under a CustomerNotificationCollection root
 * element. ToXmlString passes the whole list to XmlSerializerDeserializer.GetSerializedXmlString
 * and returns the ToString of that result.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    #region Using Directives
    using System;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using JALLALIN.RezLink.Serialization;

    #endregion Using Directives
    /// <summary>
    /// CustomerNotification Collection
    /// </summary>
    [CollectionDataContract]
    [Serializable]
    [XmlRoot(ElementName = "CustomerNotificationCollection")]
    public class CustomerNotificationCollection : Collection<CustomerNotification>
    {
        /// <summary>
        /// Returns XML out of the current object
        /// </summary>
        /// <returns></returns>
        public String ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
