/*
 * Holds WorkQueue rows under the root element "WorkQueueResultsCollection", in no XML namespace.
 * It differs from WorkQueueCollection only in that root name.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "WorkQueueResultsCollection")]
    public class WorkQueueResultsCollection : Collection<WorkQueue>
    {
        #region Public Methods

        /// <summary>
        /// Returns the xml string for the current object
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // Returns the ToString text of the serializer helper's result for this list, whose
            // root element is named by the XmlRoot attribute above.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
        #endregion
    }
}
