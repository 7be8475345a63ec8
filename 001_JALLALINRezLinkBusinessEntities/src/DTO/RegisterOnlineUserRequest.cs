/*
 * Sign-up request for an online user with name, account name, register key, phones, email,
 * customer type and an associate relationship ID. It derives from ObservableBusinessEntity rather
 * than BaseRequest, so it declares its own SourceSystem and has none of the token, version or
 * device fields. Values go through the keyed store, and XmlAttribute makes each one an attribute
 * of the root element under XmlSerializer.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.BusinessEntities;

namespace JALLALIN.RezLink.BusinessEntities.DTO
{
    [Serializable]
    [XmlRoot]
    [DataContract]
    public class RegisterOnlineUserRequest : ObservableBusinessEntity
    {
        /// <summary>
        /// Declared afresh rather than inherited, so this SourceSystem is not virtual and is
        /// unrelated to BaseRequest's.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string SourceSystem
        {
            get { return GetValue<string>("SourceSystem"); }
            set { SetValue(value, "SourceSystem"); }
        }

        [DataMember]
        [XmlAttribute]
        public string FirstName
        {
            get { return GetValue<string>("FirstName"); }
            set { SetValue(value, "FirstName"); }
        }

        [DataMember]
        [XmlAttribute]
        public string LastName
        {
            get { return GetValue<string>("LastName"); }
            set { SetValue(value, "LastName"); }
        }

        [DataMember]
        [XmlAttribute]
        public string AccountName
        {
            get { return GetValue<string>("AccountName"); }
            set { SetValue(value, "AccountName"); }
        }

        [DataMember]
        [XmlAttribute]
        public string RegisterKey
        {
            get { return GetValue<string>("RegisterKey"); }
            set { SetValue(value, "RegisterKey"); }
        }

        [DataMember]
        [XmlAttribute]
        public string WorkPhone
        {
            get { return GetValue<string>("WorkPhone"); }
            set { SetValue(value, "WorkPhone"); }
        }

        [DataMember]
        [XmlAttribute]
        public string MobilePhone
        {
            get { return GetValue<string>("MobilePhone"); }
            set { SetValue(value, "MobilePhone"); }
        }

        [DataMember]
        [XmlAttribute]
        public string EmailAddress
        {
            get { return GetValue<string>("EmailAddress"); }
            set { SetValue(value, "EmailAddress"); }
        }

        /// <summary>
        /// An enum written as an XML attribute, so XmlSerializer emits the member name rather than
        /// its number.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public CustomerType CustomerType
        {
            get { return GetValue<CustomerType>("CustomerType"); }
            set { SetValue(value, "CustomerType"); }
        }

        [DataMember]
        [XmlAttribute]
        public string AssociateRelationshipID
        {
            get { return GetValue<string>("AssociateRelationshipID"); }
            set { SetValue(value, "AssociateRelationshipID"); }
        }
    }
}
