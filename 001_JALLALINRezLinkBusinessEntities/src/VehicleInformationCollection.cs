/*
 * Lists VehicleInformation items under a VehicleInformationCollection root and is marked only for
 * XML serialization.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(ElementName = ("VehicleInformationCollection"))]
    public class VehicleInformationCollection : Collection<VehicleInformation>
    {
    }
}
