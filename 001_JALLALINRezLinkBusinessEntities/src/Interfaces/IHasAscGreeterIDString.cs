/*
 * Exposes AscGreeterID and its secure ID, both held as strings.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAscGreeterIDString
    {
        string AscGreeterID { get; set; }

        string AscGreeterSecureID { get; set; }
    }
}
