/*
 * Exposes a pilot's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasPilotID
    {
        int PilotID { get; set; }

        string PilotSecureID { get; set; }
    }
}
