/*
 * Exposes a passenger's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasPassengerID
    {
        int PassengerID { get; set; }

        string PassengerSecureID { get; set; }
    }
}
