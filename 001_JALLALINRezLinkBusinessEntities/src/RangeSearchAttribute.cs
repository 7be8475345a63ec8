/*
 * Describes a range filter on one named column, with both bounds kept as strings.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The XML root is SearchAttribute, not the class name.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot("SearchAttribute")]
    public class RangeSearchAttribute
    {
        [DataMember]
        [XmlAttribute(AttributeName = "ColumnName")]
        public string ColumnName { get; set; }

        /// <summary>
        /// In XML this is the From attribute; nothing checks it against MaximumRange.
        /// </summary>
        [DataMember]
        [XmlAttribute(AttributeName = "From")]
        public string MinimumRange { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "To")]
        public string MaximumRange { get; set; }
    }
}
