/*
 * Wraps one list of ResFlightTrackingResult records so that several such lists can be nested
 * inside a flight query response.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [XmlRoot("ResFlightcTrackingResultList")]
    public class ResFlightTrackingResultList
    {
        #region Private Variables
        /// <summary>
        /// Null until assigned. The XmlRoot name above applies only when this type is the document
        /// root; when it is nested under an XmlElement property, that property's name sets the
        /// element name instead.
        /// </summary>
        private List<ResFlightTrackingResult> _resFlightTrackingResult = null;
        #endregion
        /// <summary>
        /// Gets/sets the ResFlightTrackingResult list.
        /// </summary>
        [DataMember]
        [XmlElement]
        public List<ResFlightTrackingResult> ResFlightTrackingResult
        {
            get { return _resFlightTrackingResult; }
            set { _resFlightTrackingResult = value; }
        }
    }
}
