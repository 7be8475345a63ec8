/*
 * A flat record for one telephone call that both XmlSerializer and the data contract serializer
 * can read and write. Almost every value maps to an XML attribute of a CallDetails root element;
 * only Name becomes a child element. ToXmlString passes the object to the shared XML helper and
 * returns that result's ToString text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRootAttribute("CallDetails")]
    public class CallDetails
    {
        [XmlAttribute]
        [DataMember]
        public long InteratcionID { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Conference { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Queue { get; set; }

        /// <summary>
        /// Marked XmlElement rather than XmlAttribute, so in the XML text Name is a child element
        /// after the opening tag's attributes. Changing this alters the document shape that readers
        /// expect.
        /// </summary>
        [XmlElement]
        [DataMember]
        public string Name { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Number { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Duration { get; set; }

        [XmlAttribute]
        [DataMember]
        public string CallType { get; set; }

        [XmlAttribute]
        [DataMember]
        public string State { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Line { get; set; }
        
        [XmlAttribute]
        [DataMember]
        public bool IsChecked { get; set; }

        [XmlAttribute]
        [DataMember]
        public bool IsNew { get; set; }

        /// <summary>
        /// Int16 limits sort positions to -32768 through 32767.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Int16 SortOrder { get; set; }

        #region JTAPI Related Properties

        /// <summary>
        /// XmlSerializer writes DateTime attributes in xs:dateTime form; an unset value serializes
        /// as DateTime.MinValue.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public DateTime Start { get; set; }

        [XmlAttribute]
        [DataMember]
        public DateTime End { get; set; }

        [XmlAttribute]
        [DataMember]
        public bool IsConnected { get; set; }

        [XmlAttribute]
        [DataMember]
        public bool IsDisconnected { get; set; }

        [XmlAttribute]
        [DataMember]
        public bool IsHeld { get; set; }

        [XmlAttribute]
        [DataMember]
        public bool IsOnMyInteractionsQueue { get; set; }

        [XmlAttribute]
        [DataMember]
        public bool IsMonitored { get; set; }

        [XmlAttribute]
        [DataMember]
        public string CallIdKey { get; set; }

        #endregion

        public string ToXmlString()
        {
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

    }
}
