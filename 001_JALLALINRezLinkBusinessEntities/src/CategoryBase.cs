/*
 * Shared document metadata inherited by the category image and reservation entities. Only
 * DataMember properties travel through the data contract serializer; since no XML attributes are
 * set, XmlSerializer would write each public property as a child element. These are plain
 * auto-properties and raise no change notifications, unlike the setters elsewhere that call
 * OnPropertyChanged.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    public class CategoryBase : BaseBusinessEntity
    {
        public CategoryBase()
        {

        }

        [DataMember]
        public int DocumentID { get; set; }
        [DataMember]
        public string DocumentFileName { get; set; }
        [DataMember]
        public string DocumentFilePath { get; set; }
        [DataMember]
        public string DocumentType { get; set; }
        [DataMember]
        public bool Active { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public string LastModifiedBy { get; set; }
        [DataMember]
        public DateTime CreatedDate { get; set; }
        [DataMember]
        public DateTime LastModifiedDate { get; set; }
        [DataMember]
        public string ShortDescription { get; set; }

    }

}
