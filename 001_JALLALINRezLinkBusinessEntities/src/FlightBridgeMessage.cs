/*
 * Plain record of one FlightBridge message tied to an order and a reservation, with a status
 * string and a processed flag. Its collection type adds nothing to Collection<T>.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace JALLALIN.RezLink.BusinessEntities
{
    public class FlightBridgeMessage
    {
        #region Properties
        public int      FlightBridgeMessageID { get; set; }
        public string   FlightBridgeSecureID { get; set; }
        public string   FlightBridgeOrderNumber { get; set; }
        public string   FlightBridgeOrderType { get; set; }
        public string   FlightBridgeMessageNumber { get; set; }
        public string   FlightBridgeClientIdentifier { get; set; }
        public string   Status { get; set; }
        /// <summary>
        /// ProcessedFlag is false on a new instance until set.
        /// </summary>
        public bool     ProcessedFlag { get; set; }
        public int      ReservationID { get; set; }
        #endregion
    }
        
    public class FlightBridgeMessageCollection : Collection<FlightBridgeMessage>
    {
    }
}
