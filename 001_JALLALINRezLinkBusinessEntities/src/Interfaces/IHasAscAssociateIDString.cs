/*
 * Exposes AscAssociateID and its secure ID, both as strings.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAscAssociateIDString
    {
        string AscAssociateID { get; set; }

        string AscAssociateSecureID { get; set; }
    }
}
