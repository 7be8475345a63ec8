#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the string objects
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "CountryCollection")]
    [CollectionDataContract]
    public class CountryCollection : Collection<string>
    {
    }
}
