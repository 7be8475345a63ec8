/*
 * Plain serializable record of a website user's account, contact and login details, built only
 * from auto-properties. Unlike the classes derived from BaseBusinessEntity, it has no backing
 * fields and no change notification, so setting a property just stores the value. Every property
 * is both a DataMember and an XmlAttribute, so XmlSerializer turns the whole record into
 * attributes of a single UserInfo element.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
	[DataContract()]
	[XmlRoot(ElementName="UserInfo")]
	public class UserInfo
	{
		#region Properties

        [DataMember()]
        [XmlAttribute()]
        public int WebsiteUserID {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public int AssociateID {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string FirstName {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string LastName {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string AccountName {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string Phone {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string Email {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string Address1 {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string Address2 {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string Country {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string City {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string State {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string Postal {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string UserName {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string Password {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string ReEnterPassword {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string PasswordRecoveryQs {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string PasswordRecoveryAns {get;set;}
        /// <summary>
        /// Enum-typed attribute: XmlSerializer writes the member name, and the value is the enum's
        /// zero value until set.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public UserType WebUserType {get;set;}
        /// <summary>
        /// These flags all start false. The class does not keep them consistent with one another,
        /// so an object can be both locked out and active at once.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public bool IsRememberMeEnabled {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public bool IsActivated {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public bool IsLockedOut {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public bool ActiveFlag {get;set;}
        [DataMember()]
        [XmlAttribute()]
        public string AssociateName {get;set;}
		#endregion
		
	}
}
