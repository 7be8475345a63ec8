/*
 * Lists Vehicles items under a VehiclesCollection root in the empty namespace and adds no members
 * beyond the base list.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = ("VehiclesCollection"))]
    public class VehiclesCollection : Collection<Vehicles>
    {
    }
}
