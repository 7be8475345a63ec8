/*
 * Exposes a vendor's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasVendorID
    {
        int VendorID { get; set; }

         string VendorSecureID { get; set; }
    }
}
