#region Using Directives
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using JALLALIN.RezLink.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A collections class to hold the AuthorizedVehicle objects
    /// </summary>
    [CollectionDataContract]
    [XmlRoot(ElementName="AuthorizedVehicleCollection")]
    public class AuthorizedVehicleCollection : Collection<AuthorizedVehicle>
    {
        #region To string
        /// <summary>
        /// Serialze a class to XML string
        /// </summary>
        /// <returns>XML serialized string</returns>
        public string ToXmlString()
        {
            // Produces an AuthorizedVehicleCollection root with one AuthorizedVehicle child
            // element per item, in index order.
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
        #endregion

    }
}
