/*
 * Station and login settings for a call session, each held as a string attribute of a CallSettings
 * root element. ToXmlString returns the shared XML helper's output as text, and XmlSerializer
 * leaves out the attribute for any value that is null.
 */
using System;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRootAttribute("CallSettings")]
    public class CallSettings
    {
        [XmlAttribute]
        [DataMember]
        public string StationType { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Username { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Password { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Station { get; set; }

        [XmlAttribute]
        [DataMember]
        public string PhoneNo { get; set; }

        public string ToXmlString()
        {
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
