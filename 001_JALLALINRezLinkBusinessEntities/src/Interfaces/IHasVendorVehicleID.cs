/*
 * Exposes a vendor vehicle's integer ID together with its string secure ID.
 */
namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IHasVendorVehicleID
    {
        int VendorVehicleID { get; set; }

        string VendorVehicleSecureID { get; set; }
    }
}
