using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The root element has no namespace, so incoming XML must use the plain name
    /// CustVenSearchCriteria with no xmlns.
    /// </summary>
    [DataContract]
    [XmlRoot(Namespace = "", ElementName = "CustVenSearchCriteria")]
    public class CustVenSearchCriteria
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CustVenSearchCriteria()
        {
            // Callers can add criteria straight away. DataContractSerializer skips constructors,
            // so this list can still be null after WCF deserialisation.
            SearchAttribute = new List<SearchAttribute>();
        }

        /// <summary>
        /// ushort limits the row count to 0 through 65535.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public ushort NumOfRows { get; set; }

        /// <summary>
        /// SearchOperator - Operator to be used for the SearchAttributes
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int SearchOperator { get; set; }

        /// <summary>
        /// SearchAttribute - Composed of Table name, FieldName and the Value to be applied on that FieldName
        /// </summary>
        [DataMember]
        [XmlElement]
        public List<SearchAttribute> SearchAttribute { get; set; }

        /// <summary>
        /// To convert entity into Xml
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

    }
}
