/*
 * Lets a type expose an account's integer ID alongside its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAccountID
    {
        int AccountID { get; set; }

        string AccountSecureID { get; set; }
    }
}
