/*
 * A plain list type for SpotCheckEmployee entries, used by SpotCheck's employee property; it adds
 * nothing to Collection<T>, so duplicates and nulls are allowed.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using JALLALIN.RezLink.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, CollectionDataContract]
    public class SpotCheckEmployeeCollection : Collection<SpotCheckEmployee>
    {



    }
}
