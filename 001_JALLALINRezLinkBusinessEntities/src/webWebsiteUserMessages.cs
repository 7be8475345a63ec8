/*
 * Defines a user message record, holding read status, reader and account details, and a list type
 * for those records; both work with XmlSerializer and DataContractSerializer. Unlike the
 * collections in the other files, this list has no ToXmlString method, so it must be serialized
 * from outside.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract()]
    [XmlRoot()]
    public class webWebsiteUserMessages
    {
        
        [DataMember()]
        [XmlAttribute()]
        public Int32 WebsiteUserID {get;set;}

        [DataMember()]
        [XmlAttribute()]
        public Int32 WebsiteUserMessageID { get; set; }

        [DataMember()]
        [XmlAttribute()]
        public String Message { get; set; }

        /// <summary>
        /// ExpirationDate is a real DateTime, so XmlSerializer writes it in xsd:dateTime form and a
        /// value that was never set appears as DateTime.MinValue. MessageReadDate and CreatedDate
        /// below are plain strings and are written unchanged.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public DateTime ExpirationDate { get; set; }

        /// <summary>
        /// AccountId is a string here, while the user entities hold AccountID as an Int32, so the
        /// value must be converted when it is copied between them.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public string AccountId { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string AccountName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string AccountAssociateName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public Boolean MessageRead { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public Int32 ReadByAssociateID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string ReadByAssociateName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string MessageTopic { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string MessageReadDate { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string CreatedDate { get; set; }
    }
   [CollectionDataContract(),XmlRoot(Namespace = "", ElementName = "webWebsiteUserMessagesCollection")]
    public class webWebsiteUserMessagesCollection : Collection<webWebsiteUserMessages>
    {
        
    }
   

}
