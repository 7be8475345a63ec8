/*
 * Wraps a single public CustomerRoutePricingCollection field, written inside a
 * CustomerPricingRoutes element; it has no change notification and starts null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable()]
	[DataContract()]
	[XmlRoot("TransferPricing")]
	public class TransferPricing
	{
		#region FIELDS
		[DataMember, XmlArray()]
		public CustomerRoutePricingCollection CustomerPricingRoutes;
		#endregion
	}
}
