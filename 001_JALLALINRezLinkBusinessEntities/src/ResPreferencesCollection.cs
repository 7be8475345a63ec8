/*
 * Serializable list of ResPreferences. ToXmlString hands the whole collection to the shared XML
 * serializer helper and returns the result as a string.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using JALLALIN.RezLink.Serialization;
using System;

namespace JALLALIN.RezLink.BusinessEntities
{
    [CollectionDataContract]
    [Serializable]
    [XmlRoot("ResPreferencesCollection")]
    public class ResPreferencesCollection : Collection<ResPreferences>
    {
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
