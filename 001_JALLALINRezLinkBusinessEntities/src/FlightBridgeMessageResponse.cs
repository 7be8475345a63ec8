/*
 * Pairs an optional ground order with an integer response type and a text code and message.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    public class FlightBridgeMessageResponse
    {
        public FlightBridgeGroundOrder GroundOrder { get; set; }
        public int ResponseType { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
    }
}
