/*
 * Typed list of AddressBook entries that DataContractSerializer and XmlSerializer can both handle;
 * it adds no members of its own.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [CollectionDataContract]
    [XmlRoot(ElementName = "PrivateAddressCollection", Namespace = "")]
    public class PrivateAddressCollection : Collection<AddressBook>
    {
    }
}
