/*
 * Defines a market and price-code pair that calls its base class's OnPropertyChanged on each real
 * change, plus a collection of such pairs that renders itself to XML through the shared
 * serialization helper.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    [XmlRoot(ElementName = "VendorMarketPricing")]
    public class VendorMarketPricing : BaseBusinessEntity
    {
        private int _marketID;
        private int _priceCodeID;

        #region Properties

        /// <summary>
        /// XmlAttribute writes MarketID as an attribute on the VendorMarketPricing element, for
        /// example MarketID="5", rather than as a child element.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int MarketID
        {
            get { return _marketID; }
            set
            {
                // The comparison makes assigning the current value a no-op, so OnPropertyChanged
                // runs only when the stored value actually changes.
                if (_marketID != value)
                {
                    _marketID = value;
                    OnPropertyChanged("MarketID");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int PriceCodeID
        {
            get { return _priceCodeID; }
            set
            {
                // The same guard applies here: setting PriceCodeID to its existing value raises
                // nothing.
                if (_priceCodeID != value)
                {
                    _priceCodeID = value;
                    OnPropertyChanged("PriceCodeID");
                }
            }
        }

        #endregion
    }

    [Serializable]
    [System.Runtime.Serialization.CollectionDataContract]
    [XmlRoot(ElementName = "VendorMarketPricingCollection")]
    public class VendorMarketPricingCollection : Collection<VendorMarketPricing>
    {
        #region GetSerializedXMLString

        /// <summary>
        /// Use this member function to generate XML to be passed along to Dynamics GP directly.
        /// </summary>
        /// <returns>This object serialized to an XML string.</returns>
        public string ToXmlString()
        {
            // XmlRoot names the outer element VendorMarketPricingCollection, and each item is
            // written with its two values as attributes.
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
        #endregion
    }
}
