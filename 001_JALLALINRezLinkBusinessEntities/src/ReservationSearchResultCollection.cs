/*
 * Holds a list of reservation search results that serializes as a collection data contract and,
 * through ToXmlString, as XML whose root element has an empty namespace.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// ReservationSearchResultCollection.
    /// </summary>
    [System.Serializable]
    [CollectionDataContract]
    [XmlRootAttribute("ReservationSearchResultCollection", Namespace = "")]
    public class ReservationSearchResultCollection : Collection<ReservationSearchResult>
    {
        public string ToXmlString()
        {
            // Hands this collection to the shared serializer helper and returns the helper's
            // result as a string.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
