/*
 * Returns the outcome of an online user registration: a status code, a status message and an
 * object identifier, each a string written as an XML attribute.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [XmlRoot]
    public class OnlineUserRegistrationResponse
    {
        [DataMember, XmlAttribute]
        public string StatusCode { get; set; }
        [DataMember, XmlAttribute]
        public string StatusMessage { get; set; }
        [DataMember, XmlAttribute]
        public string ObjectID { get; set; }
    }
}
