/*
 * Exposes a user's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasUserID
    {
        int UserID { get; set; }

        string UserSecureID { get; set; }
    }
}
