/*
 * Extends the shared document metadata of CategoryBase with an associate ID and a flag marking the
 * current image.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "CategoryImagesAccounts")]
    public class CategoryImagesAccounts : CategoryBase
    {
        [DataMember]
        public int AssociateID { get; set; }
        [DataMember]
        public bool CurrentImage { get; set; }
    }
}
