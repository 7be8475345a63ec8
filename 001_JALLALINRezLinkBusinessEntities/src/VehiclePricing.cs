/*
 * Holds one price row for a vehicle type: identifiers, display order, name, prices, policy codes,
 * tax, total, profit and a calculation note, each written as an XML attribute and a data member.
 * Nothing here derives one value from another, so Total, SalesTax and GrossProfit hold whatever
 * the caller assigns.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(ElementName = "VehiclePricing")]
    [DataContract, System.Serializable]
    public class VehiclePricing
    {

        [XmlAttribute, DataMember]
        public int PricingID
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public int PriceCodeId
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public int VehicleTypeId
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public int DisplayOrder
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public string VehicleName
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer writes decimals in invariant form, so 12.5 appears as "12.5" whatever the
        /// machine's culture.
        /// </summary>
        [XmlAttribute, DataMember]
        public decimal DefaultPrice
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public decimal MeetingPrice
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public int DefaultPolicy
        {
            get;
            set;
        }
        
        [XmlAttribute, DataMember]
        public int CancelPolicy
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public decimal SalesTax
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public decimal Total
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public decimal GrossProfit
        {
            get;
            set;
        }

        /// <summary>
        /// Free text stored as given; nothing in this class reads it back to rebuild the figures.
        /// </summary>
        [XmlAttribute, DataMember]
        public string Calculations
        {
            get;
            set;
        }
    }
}
