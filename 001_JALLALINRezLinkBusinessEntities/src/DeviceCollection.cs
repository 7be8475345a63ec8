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
    /// DeviceCollection - Collection of Device objects.
    /// </summary>
    [CollectionDataContract]
    [Serializable]
    [XmlRoot(ElementName = "DeviceCollection")]
    public class DeviceCollection : Collection<Device>
    {
        /// <summary>
        /// Returns XML out of the current object
        /// </summary>
        /// <returns></returns>
        public String ToXmlString()
        {
            // Serialises the devices under a DeviceCollection root, each as a Device element with
            // attributes. An empty collection gives only the root.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
