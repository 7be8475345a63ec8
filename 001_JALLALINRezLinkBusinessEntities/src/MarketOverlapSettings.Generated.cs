/*
 * Holds four integer settings keyed by MarketID as plain auto-properties, with no base class and
 * no change notification, so assigning a value only stores it. Each property is marked to be
 * written as an XML attribute.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

using System.Collections.ObjectModel;

namespace JALLALIN.RezLink.BusinessEntities
{
    public class MarketOverlapSettings
    {
        [DataMember()]
        [XmlAttribute()]
        public int MarketID
        {
            get;
            set;
        }
        [DataMember()]
        [XmlAttribute()]
        public int OverlapLogicMinutes
        {
            get;
            set;
        }
        [DataMember()]
        [XmlAttribute()]
        public int AirportOrFBOBufferMinutes
        {
            get;
            set;
        }
        [DataMember()]
        [XmlAttribute()]
        public int NonAirportOrFBOBufferMinutes
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Adds no members. Its attributes fix the XML root name and an empty namespace for the list.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "MarketOverlapSettingsCollection")]
    [CollectionDataContract()]
    public class MarketOverlapSettingsCollection : Collection<MarketOverlapSettings>
    {

    }
}
