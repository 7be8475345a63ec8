using System.Collections.Generic;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// An airport found by the airport search.
    /// </summary>
    public class Location
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A fixed-base operator (private terminal) at an airport.
    /// </summary>
    public class FBOLocation
    {
        public string AddressBookID { get; set; }
        public string FBOName { get; set; }
        public string AirportCode { get; set; }
    }

    public class AirportListResponse : GenericResponse
    {
        public List<Location> Airports { get; set; }
    }
}
