using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// ReservationSecurityGroup collection.
    /// </summary>
    [System.Serializable]
    [CollectionDataContract]
    [XmlRootAttribute("ReservationSecurityGroupCollection")]
    public class ReservationSecurityGroupCollection : Collection<ReservationSecurityGroup>
    {
    }
}
