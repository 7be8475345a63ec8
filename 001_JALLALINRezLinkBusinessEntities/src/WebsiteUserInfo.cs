/*
 * Defines a website user record that can be written either by XmlSerializer or by
 * DataContractSerializer. It holds identity, contact, login, device and consent fields, plus three
 * nested collections. Each scalar property has both an XmlAttribute and a DataMember attribute, so
 * XmlSerializer writes it as an attribute of the root element, while DataContractSerializer writes
 * it as a child element. XmlSerializer writes the nested collections as child elements, because
 * collections cannot be attributes. ToXmlString hands the whole object to the shared serializer
 * helper, so a property must stay public and read/write to appear in that output.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// With no arguments, XmlRoot and DataContract take the class name, so the root is
    /// WebsiteUserInfo in both formats. No DataMember sets an Order, so DataContractSerializer
    /// emits members alphabetically rather than in declaration order; for example, AccountID comes
    /// before WebsiteUserID.
    /// </summary>
    [XmlRoot()]
    [DataContract()]
    public class WebsiteUserInfo
    {
        /// <summary>
        /// Int32 and Boolean attributes have no companion specified-flag property, so XmlSerializer
        /// always writes them, and an ID that was never assigned appears as WebsiteUserID="0"
        /// rather than being left out.
        /// </summary>
        [XmlAttribute()]
        [DataMember()]
        public Int32 WebsiteUserID { get; set; }

        /// <summary>
        /// XmlSerializer omits a string attribute whose value is null, while DataContractSerializer
        /// still writes the element and marks it nil, so readers of the two formats see absence
        /// differently.
        /// </summary>
        [XmlAttribute()]
        [DataMember()]
        public string WebsiteUserSecureID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 AscAssociateID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string AssociateSecureID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string FirstName { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string LastName { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string AccountName { get; set; }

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
        public string Username { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string Password { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string PasswordQuestion { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string PasswordAnswer { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string WebsiteUserType { get; set; }

        /// <summary>
        /// Booleans are written as the text true or false in both formats and default to false when
        /// never set, so a freshly constructed instance reports IsRememberMeEnabled, IsActivated,
        /// IsAdmin and every other flag as false.
        /// </summary>
        [XmlAttribute()]
        [DataMember()]
        public Boolean IsRememberMeEnabled { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean IsActivated { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean IsSucess { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean IsLockedOut { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean IsAdmin { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean ActiveFlag { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string AssociateName { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 WebsitePasswordsID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 AccountID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 AscRelationID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 PriceLevelID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 TrackingDriverID { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 TrackingDriverRelationshipID { get; set; }

        /// <summary>
        /// LastLoginDate is a string, so neither serializer formats or parses it as a date, and
        /// whatever text is assigned is written and read back unchanged.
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
        public string BrowserType { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string BrowserVersion { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean CookiesEnabled { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string RequestType { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string SourceSystem { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string PassCode { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string PasswordGuid { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public string Message { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string CurrentPassword { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string UserAgent { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Int32 LoginStatus { get; set; }
        
        [XmlAttribute()]
        [DataMember()]
        public Boolean ResetPassword { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public Boolean LinkExpired { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean NoGiveBack { get; set; }

        [XmlAttribute()]
        [DataMember()]
        public Boolean MessageReviewed { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string AuthenticationToken { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string Authenticationkey { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string DeviceID { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string ApplicationDeviceID { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string ApplicationName { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string  DeviceType { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string DeviceModel { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public string OSVersion { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public Boolean NotificationsFlag { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public Boolean IsConsentAccepted { get; set; }
        [XmlAttribute()]
        [DataMember()]
        public Boolean IsConsentSelected { get; set; }

        /// <summary>
        /// XmlArrayItem with no name gives each item element its type's name. XmlSerializer
        /// therefore writes a wrapper element named WebsiteUserTypesCollection holding one
        /// WebsiteUserTypes element per entry, and leaves the wrapper out entirely when the
        /// property is null.
        /// </summary>
        [XmlArrayItem()]
        [DataMember()]
        public WebsiteUserTypesCollection WebsiteUserTypesCollection { get; set; }

        /// <summary>
        /// The wrapper element takes the property name AccountAssociateCollection, not the
        /// AssociatesCollection type name, in both serializers.
        /// </summary>
        [XmlArrayItem()]
        [DataMember()]
        public AssociatesCollection AccountAssociateCollection { get; set; }
        [XmlArrayItem()]
        [DataMember()]
        public WebsiteUserPasswordCollection WebsiteUserPasswordCollection { get; set; }
        /// <summary>
        /// Passes this whole instance to the shared XmlSerializerDeserializer helper and returns
        /// the string form of its result; if the helper returned null, the ToString call would
        /// throw a NullReferenceException.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }


    }
}
