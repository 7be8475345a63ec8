/*
 * Same as IHasAccountID, except the account ID is held as a string.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAccountIDString
    {
        string AccountID { get; set; }

        string AccountSecureID { get; set; }
    }
}
