/*
 * Exposes an integer AscDriverID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAscDriverID
    {
        int AscDriverID { get; set; }

        string AscDriverSecureID { get; set; }
    }
}
