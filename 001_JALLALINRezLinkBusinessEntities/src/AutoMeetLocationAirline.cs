/*
 * Names one airline linked to a meet location by AddressMeetLocationID, with an airline ID and two
 * code fields. It does not derive from BaseBusinessEntity and uses plain auto-properties, so it
 * raises no change notification and checks no values.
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
    /// An airline that applies to an auto meet location
    /// </summary>
    [Serializable]
    [XmlRoot]
    [DataContract]
    public class AutoMeetLocationAirline
    {
        [XmlAttribute]
        [DataMember]
        public int AddressMeetLocationID { get; set; }
        [XmlAttribute]
        [DataMember]
        public int AirlineID { get; set; }
        [XmlAttribute]
        [DataMember]
        public string Airline { get; set; }
        [XmlAttribute]
        [DataMember]
        public string AirlineCode2 { get; set; }
        [XmlAttribute]
        [DataMember]
        public string AirlineCode3 { get; set; }
    }
}
