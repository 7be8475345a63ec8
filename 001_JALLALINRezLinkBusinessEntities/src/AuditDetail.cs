/*
 * Records one audited change: the table, column and row it touched, the value before and after,
 * who made it and when. Its properties are auto-properties, so setting them stores the value
 * without any change check and never calls OnPropertyChanged.
 */
#region Using Directives
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Rezlink generic audit object class
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "AuditDetail")]
    [DataContract]
    public class AuditDetail: BaseBusinessEntity
    {
        #region Properties ------------------------------------------
        [XmlAttribute]
        [DataMember]
        public string TableName { get; set; }
        [XmlAttribute]
        [DataMember]
        public string ColumnName { get; set; }
        [XmlAttribute]
        [DataMember]
        public int TableRowID { get; set; }
        [XmlAttribute]
        [DataMember]
        public string OldValue { get; set; }
        [XmlAttribute]
        [DataMember]
        public string NewValue { get; set; }
        [XmlAttribute]
        [DataMember]
        public string CreatedBy { get; set; }
        /// <summary>
        /// The creation time is kept as a string, so its format is whatever the source supplies and
        /// nothing here parses or checks it.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string CreatedDateTime { get; set; }
        #endregion
    }
}
