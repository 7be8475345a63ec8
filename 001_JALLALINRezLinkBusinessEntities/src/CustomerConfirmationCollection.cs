/*
 * A serializable list of CustomerConfirmation items with an XML root name and a data contract
 * collection mapping, adding no members of its own.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [XmlRoot(ElementName = "CustomerConfirmationCollection")]
    [CollectionDataContract]
    public class CustomerConfirmationCollection : Collection<CustomerConfirmation>
    { }
}
