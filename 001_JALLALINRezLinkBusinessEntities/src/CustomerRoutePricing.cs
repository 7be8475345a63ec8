#region Using Directives
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
#endregion Using Directives

namespace JALLALIN.RezLink.BusinessEntities
{
    #region Customer Route Pricing
    /// <summary>
    /// Customer Route Pricing - Coach Web screen used to access all key information about the route and the corresponding costs for
    /// each vehicle to the vendor and customer.
    /// </summary>
    [DataContract]
    [Serializable]
    [XmlRoot(ElementName = "CustomerRoutePricing")]
    public class CustomerRoutePricing : Route
    {
        #region public Properties
        /// <summary>
        /// Vehicles
        /// </summary>
        [DataMember]
        [XmlArray]
        public VehiclePricingCollection Vehicles { get; set; }

        /// <summary>
        /// Additional Vehicles
        /// </summary>
        [DataMember]
        [XmlArray]
        public VehiclePricingCollection AdditionalVehicles { get; set; }

        /// <summary>
        /// Charges
        /// </summary>
        [DataMember]
        [XmlArray]
        public ChargesCollection Charges { get; set; }

        /// <summary>
        /// Additional Charges
        /// </summary>
        [DataMember]
        [XmlArray]
        public ChargesCollection AdditionalCharges { get; set; }

        /// <summary>
        /// Vendors
        /// </summary>
        [DataMember]
        [XmlArray]
        public VendorMarketPricingCollection Vendors { get; set; }


        #endregion public Properties
    }
    #endregion Customer Route Pricing
}
