using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Represents a flight tracking result and its properties.
    /// </summary>
    [DataContract]
    [XmlRoot("ResFlightTrackingResult")]
    public class ResFlightTrackingResult
    {
        /// <summary>
        /// Gets/sets the FlightTrackingResultsID.
        /// </summary>
        [DataMember]
        [XmlElement]
        public int FlightTrackingResultsID { get; set; }
        /// <summary>
        /// Gets/sets the ReservationID.
        /// </summary>
        [DataMember]
        [XmlElement]
        public int ReservationId { get; set; }
        /// <summary>
        /// Gets/sets the FlightTrackingProvider.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string FlightTrackingProvider { get; set; }
        /// <summary>
        /// Gets/sets the AirlineCode.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string AirlineCode { get; set; }
        /// <summary>
        /// Gets/sets the ArriveAirportCode.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string ArriveAirportCode { get; set; }
        /// <summary>
        /// Gets/sets the DepartAirportCode.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string DepartAirportCode { get; set; }
        /// <summary>
        /// Gets/sets the FlightStatus.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string FlightStatus { get; set; }
        /// <summary>
        /// Gets/sets the PickupDateTime.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string PickupDateTime { get; set; }
        /// <summary>
        /// Gets/sets the EstLandingTime.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string EstLandingTime { get; set; }
        /// <summary>
        /// Gets/sets the EstGateTime.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string EstGateTime { get; set; }
        /// <summary>
        /// Gets/sets the ScheduledGateTime.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string ScheduledGateTime { get; set; }
        /// <summary>
        /// Gets/sets the ActualGateTime.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string ActualGateTime { get; set; }
        /// <summary>
        /// Gets/sets the ActualLandingTime.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string ActualLandingTime { get; set; }
        /// <summary>
        /// Gets/sets the FlightNumber.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string FlightNumber { get; set; }
        /// <summary>
        /// Gets/sets the TailNumber.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string TailNumber { get; set; }
        /// <summary>
        /// Gets/sets the IsDiscrepancy.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string IsDiscrepancy { get; set; }
        /// <summary>
        /// Gets/sets the CreatedDiscrepancy.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string CreatedDiscrepancy { get; set; }
        /// <summary>
        /// Gets/sets the FlightMinutesEarly.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string FlightMinutesEarly { get; set; }
        /// <summary>
        /// Gets/sets the FlightMinutesLate.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string FlightMinutesLate { get; set; }
        /// <summary>
        /// Gets/sets the Terminal.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string Terminal { get; set; }
        /// <summary>
        /// Gets/sets the XMLResult.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string XMLResult { get; set; }
        /// <summary>
        /// Gets/sets the XMLSent.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string XMLSent { get; set; }
        /// <summary>
        /// Gets/sets the ProviderStatus.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string ProviderStatus { get; set; }
        /// <summary>
        /// Gets/sets the FlightTrackRuleId.
        /// </summary>
        [DataMember]
        [XmlElement]
        public string FlightTrackRuleId { get; set; }

    }
}
