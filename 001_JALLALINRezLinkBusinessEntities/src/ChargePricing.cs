/*
 * One charge line priced twice: a customer rate and description, and a vendor rate and
 * description, each side with its own manual flag. All values are XML attributes of a
 * ChargePricing element and also data members. The auto-properties raise no change notifications
 * and do no validation.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "ChargePricing")]
    public class ChargePricing 
    {

        [DataMember]
        [XmlAttribute]
        public int EventMiscPricingID { get; set; }

        [DataMember]
        [XmlAttribute]
        public int ChargeTypeId { get; set; }

        [DataMember]
        [XmlAttribute]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute]
        public string DescriptionCustomer { get; set; }

        /// <summary>
        /// XmlSerializer writes decimal attributes in invariant culture, so a rate of 12.5 appears
        /// as "12.5" whatever the locale.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public decimal RateCustomer { get; set; }

        [DataMember]
        [XmlAttribute]
        public bool IsCustomerManual { get; set; }

        [DataMember]
        [XmlAttribute]
        public string DescriptionVendor { get; set; }

        [DataMember]
        [XmlAttribute]
        public decimal RateVendor { get; set; }

        [DataMember]
        [XmlAttribute]
        public bool IsVendorManual { get; set; }

    }
}
