using System;
using System.Collections.ObjectModel;
using JALLALIN.RezLink.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The root element name and its empty namespace are fixed here; ToXmlString leaves the output
    /// format entirely to the shared serialization helper.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "MeetLocationCollection")]
    public class MeetLocationCollection : Collection<MeetLocation>
    {
        #region Public Methods

        /// <summary>
        /// This public method converts the collection of MeetLocationCollection to its xml representation i.e. string
        /// </summary>
        /// <returns>string</returns>
        public String ToXmlString()
        {

            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

        #endregion
    }
}
