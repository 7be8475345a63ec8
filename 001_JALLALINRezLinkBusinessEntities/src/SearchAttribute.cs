namespace JALLALIN.RezLink.BusinessEntities
{
    #region Using Directives

    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    #endregion Using Directives

    /// <summary>
    /// Search criterion: the table name, the field name and the value to be applied on that field
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot("SearchAttribute")]
    public class SearchAttribute
    {
        [DataMember]
        [XmlAttribute]
        public string TableName { get; set; }

        [DataMember]
        [XmlAttribute]
        public string FieldName { get; set; }

        [DataMember]
        [XmlAttribute]
        public string Value { get; set; }
    }
}
