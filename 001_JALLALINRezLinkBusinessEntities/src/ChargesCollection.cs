/*
 * Wraps Collection<Charges> so a list of charges serializes as one collection data contract.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable]
	[System.Runtime.Serialization.CollectionDataContract]
	public class ChargesCollection : System.Collections.ObjectModel.Collection<Charges>
	{
		#region constructor
		
		public ChargesCollection() {}

        #endregion
    }
}
