#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the VehicleType objects
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "AutoMeetLocationVehicleCollection")]
    [CollectionDataContract]
    public class AutoMeetLocationVehicleCollection : Collection<VehicleType>
    {
    }
}
