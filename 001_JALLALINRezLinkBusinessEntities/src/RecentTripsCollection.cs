using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Namespace is set to an empty string, so the root element carries no XML namespace.
    /// </summary>
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "RecentTripsCollection")]
    public class RecentTripsCollection : Collection<AddressBook>
    {
    }
}
