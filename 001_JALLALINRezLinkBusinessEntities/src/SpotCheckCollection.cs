/*
 * An ordered, index-addressable list of SpotCheck records that serializes under root element
 * SpotCheckCollection. Like any Collection<T>, it accepts duplicates and null entries.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using JALLALIN.RezLink.Serialization;
using JALLALIN.RezLink.SystemCore.Interfacing;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "SpotCheckCollection", Namespace = "")]
    public class SpotCheckCollection : Collection<SpotCheck>  
    {
        /// <summary>
        /// The serializer's result is passed through ToString, so callers receive plain text.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
