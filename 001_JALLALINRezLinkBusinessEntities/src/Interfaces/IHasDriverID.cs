/*
 * Exposes a driver's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasDriverID
    {
        int DriverID { get; set; }

        string DriverSecureID { get; set; }
    }
}
