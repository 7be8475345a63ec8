/*
 * Plain holder for a confirmation sent against an order number. It carries a provider status, a
 * confirmation number, the quote and invoice total as single-precision floats, and vendor notes.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    public class FlightBridgeConfirmationRequest
    {
        public string OrderNumber { get; set; }
        public FlightBridgeProviderStatus ProviderStatus { get; set; }
        public string ConfirmationNumber { get; set; }
        public float Quote { get; set; }
        public float InvoiceTotal { get; set; }
        public string ModifiedByName { get; set; }
        public string NotesFromVendor { get; set; }
    }
}
