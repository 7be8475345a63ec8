/*
 * String form of IHasDriverID: DriverID and its secure ID as text.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasDriverIDString
    {
        string DriverID { get; set; }

        string DriverSecureID { get; set; }
    }
}
