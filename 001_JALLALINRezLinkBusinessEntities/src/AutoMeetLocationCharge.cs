/*
 * Describes one charge tied to a meet location by AddressMeetLocationID, with its type ID, type,
 * name and amount, held in plain auto-properties outside BaseBusinessEntity, with no change
 * notification.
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
    /// A charge that applies to an auto meet location
    /// </summary>
    [Serializable]
    [XmlRoot]
    [DataContract]
    public class AutoMeetLocationCharge
    {
        [XmlAttribute]
        [DataMember]
        public int AddressMeetLocationID { get; set; }
        [XmlAttribute]
        [DataMember]
        public int ChargeTypeID { get; set; }
        [XmlAttribute]
        [DataMember]
        public string ChargeType { get; set; }
        [XmlAttribute]
        [DataMember]
        public string ChargeName { get; set; }
        /// <summary>
        /// A decimal, so the amount keeps exact base-ten values such as 12.35, unlike the double
        /// totals on AppTripRequest.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public decimal ChargeAmount { get; set; }
    }
}
