/*
 * List of ReservationsSearchOrder entries serialized under its own XmlRoot name. It adds no
 * members, so items keep the order they were added in.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable]
    [CollectionDataContract]
	[XmlRoot(ElementName = "ReservationsSearchOrderCollection")] 
	public class ReservationsSearchOrderCollection : Collection<ReservationsSearchOrder> 
	{
        
	}
}
