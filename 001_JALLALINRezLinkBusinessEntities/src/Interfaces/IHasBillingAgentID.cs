/*
 * Exposes a billing agent's integer ID plus its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasBillingAgentID
    {
        int BillingAgentID { get; set; }

        string BillingAgentSecureID { get; set; }
    }
}
