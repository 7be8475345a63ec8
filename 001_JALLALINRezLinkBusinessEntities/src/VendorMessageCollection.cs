/*
 * Serializable list of VendorMessage items, whose XmlRoot fixes the root element name and an empty
 * namespace for XmlSerializer.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;

    [CollectionDataContract()]
    [XmlRoot(Namespace = "", ElementName = "VendorMessageCollection")]
    public class VendorMessageCollection : Collection<VendorMessage>
    {

    }
}
