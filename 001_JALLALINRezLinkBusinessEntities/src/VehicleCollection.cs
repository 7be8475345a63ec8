/*
 * Holds a list of Vehicle items under a VehicleCollection root element in the empty namespace, and
 * can render itself as XML.
 */
using JALLALIN.RezLink.Serialization;
using System.Collections.ObjectModel;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = ("VehicleCollection"))]
    public class VehicleCollection : Collection<Vehicle>
    {
        /// <summary>
        /// Passes the whole list to XmlSerializerDeserializer.GetSerializedXmlString and returns
        /// the ToString of its result.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

    }
}
