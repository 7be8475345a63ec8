/*
 * Carries one vendor vehicle as plain text fields. Each identifier is paired with a secure ID, and
 * counts and years are also kept as strings, so no number is parsed here.
 */
namespace Zalretor.Chauffeur.Entities.API
{
    public class VendorVehicle
    {
        public string AccountID { get; set; }
        public string AccountSecureID { get; set; }
        public string DriverID { get; set; }
        public string DriverSecureID { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// Passenger count, kept as text.
        /// </summary>
        public string PaxCount { get; set; }
        public string PlateNumber { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleIdentificationNumber { get; set; }
        public string VehicleSecureID { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleYear { get; set; }
        public string VendorID { get; set; }
        public string VendorSecureID { get; set; }
        public string VendorVehicleID { get; set; }
        public string VendorVehicleSecureID { get; set; }
    }
}
