/*
 * Data-contract list of ResPreferencesDetail items, adding no members of its own.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [CollectionDataContract]
    [Serializable]
    public class ResPreferencesDetailCollection : Collection<ResPreferencesDetail>
    {
    }
}
