namespace JALLALIN.RezLink.BusinessEntities
{
    #region Using Directives
    using System.Runtime.Serialization;
    using JALLALIN.RezLink.Serialization;
    #endregion Using Directives

    /// <summary>
    /// Deletion entity to help on removing one or multiple entry from work queue
    /// everything is stored in one table "reservationList" so nolonger need to worry about
    /// which table the entry is sotred in.
    /// </summary>
    [DataContract]
    public class DeleteCriteria
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteCriteria()
        {
            // This gives callers an empty collection to add to. DataContractSerializer does not
            // run constructors, so a deserialised instance may hold null here.
            DeleteAttributes = new DeleteAttributes();
        }


        /// <summary>
        /// DeleteAttributes Collection
        /// </summary>
        [DataMember]
        public DeleteAttributes DeleteAttributes { get; set; }

        /// <summary>
        /// To convert entity into Xml
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // Captures only the attributes present when called.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
