/*
 * Pairs a list of vehicle make, model and year entries with a list of color names.
 */
using System.Collections.Generic;

namespace Zalretor.Chauffeur.Entities.API
{
    public class VehicleCollection
    {
        public List<VehicleMakeModel> vehicleMakeModelCollection { get; set; }
        public List<VehicleColor> vehicleColorCollection { get; set; }
    }
}
