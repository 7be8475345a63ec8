/*
 * Exposes an associate's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAssociateID
    {
        int AssociateID { get; set; }

        string AssociateSecureID { get; set; }
    }
}
