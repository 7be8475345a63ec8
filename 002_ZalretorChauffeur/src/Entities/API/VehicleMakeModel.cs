/*
 * Plain records for a vehicle's make, model and year, and for a color name.
 */
namespace Zalretor.Chauffeur.Entities.API
{
    public class VehicleMakeModel
    {
        public string vehicleMake { get; set; }

        public string vehicleModel { get; set; }

        /// <summary>
        /// The year is kept as text, not a number.
        /// </summary>
        public string vehicleYear { get; set; }
    }
    public class VehicleColor
    {
        public string colorName { get; set; }
    }
}
