/*
 * Exposes an integer AscVendorID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasAscVendorID
    {
        int AscVendorID { get; set; }

        string AscVendorSecureID { get; set; }
    }
}
