/*
 * A list of ChargePricing entries under a ChargePricingCollection root; ToXmlString returns the
 * shared XML helper's output for the whole list as text.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "ChargePricingCollection")]
    public class ChargePricingCollection : Collection<ChargePricing> 
    {
        public string ToXmlString()
        {
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
