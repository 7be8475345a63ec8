/*
 * Defines a flat record of account, associate, relationship, team, contact and consent details,
 * together with a list type for those records that can serialize itself to XML. Every scalar
 * property is both a DataMember and an XmlAttribute, so DataContractSerializer writes child
 * elements while XmlSerializer writes attributes. WebsiteUserInfo exposes the list class as its
 * WebsiteUserTypesCollection property. The list's ToXmlString sends the whole list to the same
 * serializer helper the other entities use.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// XmlRoot's ElementName applies only when an instance is serialized on its own. Inside a list,
    /// the item element name comes from the list's serialization, which by default also uses the
    /// type name WebsiteUserTypes.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "WebsiteUserTypes")]
    [DataContract()]
    public class WebsiteUserTypes
    {
        /// <summary>
        /// The order in which DataMember and XmlAttribute are listed differs between members here
        /// but has no effect on either serializer.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public Int32 WebsiteUserTypeID { get; set; }

        [DataMember()]
        [XmlAttribute()]
        public Int32 WebsiteUserID { get; set; }

        [DataMember()]
        [XmlAttribute()]
        public Int32 AscAssociateID { get; set; }

        [DataMember()]
        [XmlAttribute()]
        public string AssociateSecureID { get; set; }

        [DataMember()]
        [XmlAttribute()]
        public string AccountName { get; set; }

        [DataMember()]
        [XmlAttribute()]
        public string WebsiteUserType { get; set; }

        [DataMember()]
        [XmlAttribute()]
        public bool IsAdmin { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string AssociateName { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 AccountID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string AccountSecureID { get; set; }

        /// <summary>
        /// AccountNumber is an Int32, so it cannot hold a number above 2,147,483,647, and an unset
        /// number serializes as 0.
        /// </summary>
        [XmlAttribute()]
        [DataMember()]
        public Int32 AccountNumber { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 PriceLevelID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string BillingType { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 TrackingDriverID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 TrackingDriverRelationshipID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 AscRelationID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string AssociateRelationshipType { get; set; }

        /// <summary>
        /// As in WebsiteUserInfo, LastLoginDate is kept as text and is never parsed or formatted as
        /// a date.
        /// </summary>
        [XmlAttribute()]
        [DataMember()]
        public string LastLoginDate { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string CreatedBy { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string TeamName { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string TeamEmail { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string TeamPhone { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string FirstName { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string LastName { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string Phone { get; set; }
      
        [XmlAttribute()]
        [DataMember()]
        public string MobilePhone { get; set; }


        [XmlAttribute()]
        [DataMember()]
        public string Email { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string Address1 { get; set; }
    
        [XmlAttribute()]
        [DataMember()]
        public string Address2 { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string Country { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string City { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string State { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string Postal { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean NoGiveBack { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string VendorType { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public Boolean IsConsentSelected { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public Boolean IsConsentAccepted { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string BookingWindowMessage { get; set; }
        /// <summary>
        /// Like the other Boolean flags, this one defaults to false and XmlSerializer always writes
        /// it, so a reader cannot tell an unset flag from an explicit false.
        /// </summary>
        [XmlAttribute()]
        [DataMember()]
        public Boolean IsAuthorizationRequired { get; set; }
    }
    /// <summary>
    /// CollectionDataContract makes DataContractSerializer treat this type as a list of
    /// WebsiteUserTypes items rather than as an object with members. The XmlRoot name makes
    /// standalone XmlSerializer output start with a WebsiteUserTypesCollection element.
    /// </summary>
    [Serializable()]
    [CollectionDataContract()]
    [XmlRoot(ElementName = "WebsiteUserTypesCollection")]
    public class WebsiteUserTypesCollection : Collection<WebsiteUserTypes>
    {
        /// <summary>
        /// Serializes the whole list through the shared helper, the same call
        /// WebsiteUserInfo.ToXmlString makes for a single user.
        /// </summary>
        public string ToXmlString()
        {
            return Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }

}
