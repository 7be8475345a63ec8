/*
 * Exposes a booking agent's integer ID plus its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasBookingAgentID
    {
        int BookingAgentID { get; set; }

        string BookingAgentSecureID { get; set; }
    }
}
