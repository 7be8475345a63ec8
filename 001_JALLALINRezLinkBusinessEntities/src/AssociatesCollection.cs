#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using JALLALIN.RezLink.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the Associate objects
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "", ElementName = "AssociatesCollection")]
    [CollectionDataContract]
    public class AssociatesCollection : Collection<Associate>
    {
        /// <summary>
        /// Serialze a class to XML string
        /// </summary>
        /// <returns>XML serialized string</returns>
        public string ToXmlString()
        {
            // Produces an AssociatesCollection root in no namespace, with one Associate child
            // element per item in the collection's index order.
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
