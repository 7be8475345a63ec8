/*
 * An ordered, index-addressable list of CallDetails that serializes under a CallDetailsCollection
 * root; ToXmlString returns the shared XML helper's result for the whole list as text.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRootAttribute("CallDetailsCollection")]
    public class CallDetailsCollection : Collection<CallDetails>
    {
        public string ToXmlString()
        {
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
