/*
 * Holds several market pricing records under one root element so the whole list can become one XML
 * string.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using JALLALIN.RezLink.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities {
    [Serializable]
    [CollectionDataContract]
    [XmlRootAttribute("CustomerMarketPricingCollection")]
    public class CustomerMarketPricingCollection : Collection<CustomerMarketPricing> {
        /// <summary>
        /// Hands the entire collection to the shared helper and returns its result as a string.
        /// </summary>
        public string ToXmlString() {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
