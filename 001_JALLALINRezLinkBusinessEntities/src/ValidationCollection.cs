/*
 * Validation results plus an IsSuccessfull flag, which starts false and is never derived from the
 * items or Count.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable()]
	[CollectionDataContract()]
	public class ValidationCollection : Collection<Validation> 
	{
		[DataMember()]
		public bool IsSuccessfull { get; set; }
	}
}
