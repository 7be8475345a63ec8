namespace JALLALIN.RezLink.BusinessEntities
{
    #region Using Directives

    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    #endregion Using Directives


    /// <summary>
    /// Deletion entity to help on removing one or multiple entry from work queue
    /// everything is stored in one table "reservationList" so nolonger need to worry about
    /// which table the entry is sotred in.
    /// </summary>
    [DataContract]
    public class DeleteAttribute
    {
        /// <summary>
        /// Both values serialise as attributes, and a null value is omitted rather than written
        /// empty.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string TableName
        {
            get;
            set;
        }

        [DataMember]
        [XmlAttribute]
        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteAttribute()
        { }

        /// <summary>
        /// DeleteAttribute - Constructor
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="value"></param>
        public DeleteAttribute(string tableName, string value)
        {
            // There are no checks here, so null or empty table names and values are stored as
            // given.
            TableName = tableName;
            Value = value;
        }
    }
}
