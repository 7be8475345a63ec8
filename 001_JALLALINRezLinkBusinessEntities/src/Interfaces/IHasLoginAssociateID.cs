/*
 * Exposes the logged-in associate's ID and secure ID, both as strings.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasLoginAssociateID
    {
        string LoginAssociateID { get; set; }

        string LoginAssociateSecureID { get; set; }
    }
}
