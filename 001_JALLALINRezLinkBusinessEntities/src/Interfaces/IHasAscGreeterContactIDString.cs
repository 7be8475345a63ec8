/*
 * Exposes AscGreeterContactID and its secure ID, both as strings.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAscGreeterContactIDString
    {
         string AscGreeterContactID { get; set; }

        string AscGreeterContactSecureID { get; set; }
    }
}
