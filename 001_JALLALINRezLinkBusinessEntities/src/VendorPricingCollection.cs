#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the VendorMarketPricing objects
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "VendorPricingCollection")]
    [CollectionDataContract]
    public class VendorPricingCollection : Collection<VendorMarketPricing>
    {
    }
}
