/*
 * Bundles a Reservation with an integration partner id and a text return message; it holds data
 * only.
 */
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities;

namespace JALLALIN.RezLink.BusinessEntities
{
    public class FlightBridgeGroundOrderResponse
    {
        public Reservation Reservation { get; set; }
        public int IntegrationPartnerID { get; set; }
        public string ReturnMessage { get; set; }


    }
}
