/*
 * Ordered, serializable list of VendorMysteryRide items, with no members of its own beyond those
 * of Collection<T>.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract()]
    public class VendorMysteryRideCollection : Collection<VendorMysteryRide>
    {
    }
}
