/*
 * Serializable list of AccountCrossReference items, marked for XML and data-contract serialization
 * so either serializer can write it.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.ObjectModel;


namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    [XmlRoot()]
    [CollectionDataContract]
    [System.Serializable()]
    public class AccountCrossReferenceCollection : Collection<AccountCrossReference> { }
}
