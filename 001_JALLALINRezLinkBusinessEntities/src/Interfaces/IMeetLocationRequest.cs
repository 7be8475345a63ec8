/*
 * Inputs for choosing meet locations. The inherited interfaces supply account and passenger IDs,
 * and the rest add pickup time and place, vehicle, price level, address book entry, a string trip
 * type and curbside or baggage meet choices.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.Interfaces
{
    public interface IMeetLocationRequest : IHasAccountID, IHasPassengerID
    {
        int AddressBookID { get; set; }

        bool BaggageMeet { get; set; }

        bool CurbsideMeet { get; set; }

        DateTime PickupDateTime { get; set; }

        Location PickupLocation { get; set; }

        int PriceLevelID { get; set; }

        CountryCollection PreCleranceCountries { get; set; }

        string TripType { get; set; }

        int VehicleID { get; set; }
    }
}
