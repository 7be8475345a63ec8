/*
 * Adds five pricing lists to the Market base type for one market. XmlSerializer writes each list
 * as a wrapper element named after its property, with one child per item.
 */
using System;
using System.Xml.Serialization;
using JALLALIN.RezLink;
using JALLALIN.RezLink.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities {
    [Serializable]
    [DataContractAttribute()]
    [XmlRootAttribute(ElementName = "CustomerMarketPricing")]
    public class CustomerMarketPricing : Market {
        /// <summary>
        /// A null list is left out of the XML entirely, while an empty one still gives an empty
        /// wrapper element.
        /// </summary>
        [XmlArray]
        [DataMember]
        public VehiclePricingCollection Vehicles { get; set; }
        [XmlArray]
        [DataMember]
        public VehiclePricingCollection AdditionalVehicles { get; set; }
        [XmlArray]
        [DataMember]
        public ChargesCollection Charges { get; set; }
        [XmlArray]
        [DataMember]
        public ChargesCollection AdditionalCharges { get; set; }
        [XmlArray]
        [DataMember]
        public VendorPricingCollection Vendors { get; set; }
    }
}
