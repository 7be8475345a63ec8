/*
 * Describes a kind of vendor document, its category and whether an expiration date is required. It
 * also provides a collection that turns itself into an XML string through the shared
 * XmlSerializerDeserializer helper.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    using Newtonsoft.Json;
    using JALLALIN.RezLink.Serialization;
    using System.Collections.ObjectModel;

    [Serializable]
    [XmlRootAttribute("VendorDocumentType")]
    [DataContract]
    public class VendorDocumentType
    {
        #region PublicMembers

        [XmlAttribute]
        [DataMember]
        public int VendorDocumentID { get; set; }

        [XmlAttribute(AttributeName = "DocumentType")]
        [DataMember]
        public string DocumentType { get; set; }

        [XmlAttribute(AttributeName = "DocumentCategory")]
        [DataMember]
        public string DocumentCategory { get; set; }

        /// <summary>
        /// This defaults to false, so a document type read without this value is treated as not
        /// needing an expiration.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IsExpirationRequired { get; set; }

        #endregion
    }

    /// <summary>
    /// Collection class for vendorDocumentType
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRootAttribute(Namespace = "", ElementName = "VendorDocumentTypeCollection")]
    public class VendorDocumentTypeCollection : Collection<VendorDocumentType>
    {
        /// <summary>
        /// Method to convert VendorDocumentTypeCollection to Xml String
        /// </summary>
        public string ToXmlString()
        {
            // The helper's result is converted with ToString, so the caller receives a plain
            // string. The XmlRoot attribute on this class names the root element
            // VendorDocumentTypeCollection with an empty namespace.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
