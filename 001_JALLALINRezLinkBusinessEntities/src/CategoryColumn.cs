/*
 * A single column name and value pair, both written as XML attributes of a CategoryColumn element.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities 
{
    [DataContract]
    [XmlRoot]
    public class CategoryColumn
    {
        [DataMember]
        [XmlAttribute]
        public string ColumnName { get; set; }
        [DataMember]
        [XmlAttribute]
        public string Value { get; set; }
    }
}
