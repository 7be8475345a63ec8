/*
 * Adds only a current-image flag to the shared CategoryBase document metadata, with no associate
 * ID.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "CategoryImagesZalreTor")]
    public class CategoryImagesZalreTor : CategoryBase
    {
        [DataMember]
        public bool CurrentImage { get; set; }
    }
}
