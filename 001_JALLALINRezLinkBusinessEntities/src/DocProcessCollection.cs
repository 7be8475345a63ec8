/*
 * Ordered list of DocProcess items that either data contract or XmlSerializer can serialize, and
 * that can render itself as XML text.
 */
using JALLALIN.RezLink.Serialization;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "DocProcessCollection", Namespace = "")]
    public class DocProcessCollection : Collection<DocProcess>
    {
        #region Methods
        /// <summary>
        /// Passes the whole collection to the shared serializer helper and returns the result as
        /// text.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
        #endregion
    }
}
