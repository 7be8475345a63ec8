/*
 * Carries the details of an online user registration request and can render itself as an XML
 * string through XmlSerializerDeserializer. It is serializable both as a data contract and by
 * XmlSerializer.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;


using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [XmlRoot]
    public class OnlineUserRegistrationRequest
    {
        [DataMember, XmlAttribute]
        public string SourceSystem { get; set; }
        [DataMember, XmlAttribute]
        public string FirstName { get; set; }
        [DataMember, XmlAttribute]
        public string LastName { get; set; }
        /// <summary>
        /// AccountName and RegisterKey have no XmlAttribute, so XmlSerializer writes them as child
        /// elements rather than attributes.
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }
        [DataMember]
        public string RegisterKey { get; set; }
        [DataMember, XmlAttribute]
        public string WorkPhone { get; set; }
        [DataMember, XmlAttribute]
        public string MobilePhone { get; set; }
        [DataMember, XmlAttribute]
        public string EmailAddress { get; set; }
        /// <summary>
        /// AssociateRelationshipID is carried as a string here, not a number.
        /// </summary>
        [DataMember, XmlAttribute]
        public string AssociateRelationshipID { get; set; }
        [DataMember, XmlAttribute]
        public string Issuer { get; set; }
        [DataMember, XmlAttribute]
        public string IssuerAssignedId { get; set; }
        /// <summary>
        /// XmlSerializer cannot write a nullable value type as an attribute, so CustomerType is
        /// written as an element instead.
        /// </summary>
        [DataMember, XmlElement]
        public CustomerType? CustomerType { get; set; }
        [DataMember, XmlAttribute]
        public bool IsLookup { get; set; }
        [DataMember, XmlAttribute]
        public bool IsSocial { get; set; }
        [DataMember, XmlAttribute]
        public string ClientId { get; set; }

        public String ToXmlString()
        {
            StringBuilder xml = XmlSerializerDeserializer.GetSerializedXmlString(this);
            return xml.ToString();
        }
    }
}
