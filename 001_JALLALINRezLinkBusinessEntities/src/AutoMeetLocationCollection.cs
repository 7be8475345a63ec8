#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the AutoMeetLocation objects
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "AutoMeetLocationCollection")]
    [CollectionDataContract]
    public class AutoMeetLocationCollection : Collection<AutoMeetLocation>
    {
    }
}
