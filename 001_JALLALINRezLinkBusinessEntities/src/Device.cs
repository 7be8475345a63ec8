#region Using Directives
namespace JALLALIN.RezLink.BusinessEntities
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    #endregion Using Directives

    /// <summary>
    /// This entity is hold all the device details
    /// </summary>
    [DataContract]
    [XmlRoot(ElementName = "Device")]
    [Serializable]
    public class Device
    {
        #region public Properties

        /// <summary>
        /// AssociateID
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string AssociateID { get; set; }

        /// <summary>
        /// DeviceID
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DeviceID { get; set; }

        /// <summary>
        /// ApplicationDeviceID
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ApplicationDeviceID { get; set; }

        /// <summary>
        /// ApplicationName
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ApplicationName { get; set; }

        /// <summary>
        /// DeviceType
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DeviceType { get; set; }

        /// <summary>
        /// DeviceModel
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DeviceModel { get; set; }

        /// <summary>
        /// OSVersion
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string OSVersion { get; set; }

        /// <summary>
        /// SourceSystem
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string SourceSystem { get; set; }

        /// <summary>
        /// LastAccessDate
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DateTime LastAccessDate { get; set; }
		
		/// <summary>
        /// NotificationMessage
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string NotificationMessage { get; set; }

        /// <summary>
        /// ActiveFlag
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool ActiveFlag { get; set; }

        #endregion public Properties
    }
}
