using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    /// <summary>
    /// AccountCrossReference Business Entity
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot]
    public class AccountCrossReference
    {
        /// <summary>
        /// Gets or sets the AccountCrossReferenceID.
        /// </summary>
        /// <value>The AccountCrossReferenceID.</value>
        [DataMember]
        [XmlAttribute]
        public int AccountCrossReferenceID { get; set; }

        /// <summary>
        /// Gets or sets the TradingPartnerAccountCode.
        /// </summary>
        /// <value>The TradingPartnerAccountCode.</value>
        [DataMember]
        [XmlAttribute]
        public string TradingPartnerAccountCode { get; set; }

        /// <summary>
        /// Gets or sets the AscAccountID.
        /// </summary>
        /// <value>The AscAccountID.</value>
        [DataMember]
        [XmlAttribute]
        public int AscAccountID { get; set; }

        /// <summary>
        /// Gets or sets the AscIntegrationPartnerID.
        /// </summary>
        /// <value>The AscIntegrationPartnerID.</value>
        [DataMember]
        [XmlAttribute]
        public int AscIntegrationPartnerID { get; set; }
        /// <summary>
        /// Like the other members, this is written as an XML attribute. A null string produces no
        /// attribute at all, so readers must treat a missing TeamName or TeamPhone as null.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string TeamName { get; set; }
        [DataMember]
        [XmlAttribute]
        public string TeamPhone { get; set; }

    }
}
