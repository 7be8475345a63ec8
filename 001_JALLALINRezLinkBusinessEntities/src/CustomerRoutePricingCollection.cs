#region Usings
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;
#endregion Usings
namespace JALLALIN.RezLink.BusinessEntities
{
    #region Customer Route Pricing Collection
    /// <summary>
    /// Customer Route Pricing Collection - Collection of multiple customer route pricing objects.
    /// </summary>
    [CollectionDataContract]
    [Serializable]
    [XmlRoot("CustomerRoutePricingCollection")]
    public class CustomerRoutePricingCollection : Collection<CustomerRoutePricing>
    {
        /// <summary>
        /// To convert object to XML
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // The output root is CustomerRoutePricingCollection with one child per route. State is
            // captured at call time, so later edits need another call.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
    #endregion Customer Route Pricing Collection
}
