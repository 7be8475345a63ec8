/*
 * String form of IHasVendorID: VendorID and its secure ID as text.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasVendorIDString
    {
        string VendorID { get; set; }

        string VendorSecureID { get; set; }
    }
}
