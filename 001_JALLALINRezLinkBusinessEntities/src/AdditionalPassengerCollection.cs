#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the AdditionalPassengerObj objects
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "AdditionalPassengerCollection")]
    [CollectionDataContract]
    public class AdditionalPassengerCollection : Collection<AdditionalPassengerObj>
    {
    }
}
