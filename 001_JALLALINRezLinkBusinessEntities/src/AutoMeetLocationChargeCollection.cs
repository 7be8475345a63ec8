#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the AutoMeetLocationCharge objects
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "AutoMeetLocationChargeCollection")]
    [CollectionDataContract]
    public class AutoMeetLocationChargeCollection : Collection<AutoMeetLocationCharge>
    {
    }
}
