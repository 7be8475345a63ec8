/*
 * String form of IHasAscDriverID: AscDriverID and its secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAscDriverIDString
    {
        string AscDriverID { get; set; }

        string AscDriverSecureID { get; set; }
    }
}
