/*
 * Wraps a list of ResFlightTrackingResultList groups under an XML root named FlightQueryResponse.
 * It turns itself into an XML string through the shared serialization helper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [XmlRoot("FlightQueryResponse")]
    public class FlightVerificationResult
    {
		#region Constructors
		public FlightVerificationResult() { }
		#endregion

		#region Private Variables		
		/// <summary>
		/// Starts null, so callers must assign a list before adding to it. Because the property is
		/// marked XmlElement, each group is written as a repeated ResFlightTrackingResultList
		/// element directly under the root, with no wrapper element.
		/// </summary>
		private List<ResFlightTrackingResultList> _resFlightTrackingResultList = null;
		#endregion
		
		#region Properties		
		/// <summary>
		/// Gets/sets the ResFlightTrackingResultList.
		/// </summary>
         [DataMember]
         [XmlElement]        
		public List<ResFlightTrackingResultList> ResFlightTrackingResultList
        {
            get { return _resFlightTrackingResultList; }
            set { _resFlightTrackingResultList = value; }
        }
		#endregion
		
		#region Methods
		///<summary>
        /// Converts a collection to xml representation
        ///</summary>
        ///<returns>XML string of collection data</returns>
        public string ToXmlString()
        {
            // Passes this instance to the helper and returns its ToString result; the XML shape
            // follows the XmlRoot and XmlElement attributes above.
            return Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
		
		#endregion
    }
}
