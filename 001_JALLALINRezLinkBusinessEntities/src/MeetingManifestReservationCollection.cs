using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;
using System.Runtime.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Implementation Collection class for MeetingManifestReservationCollection
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "MeetingManifestReservationCollection",Namespace="")]
    public class MeetingManifestReservationCollection : Collection<MeetingManifestReservation>
    {
        #region Public Methods

        /// <summary>
        /// This public method converts the collection of MeetingManifestReservation to its xml representation i.e. string
        /// </summary>
        /// <returns>string</returns>
        public String ToXmlString()
        {

            // The root element is MeetingManifestReservationCollection in an empty namespace, as
            // set on the class. The helper produces the text and this method only returns it.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

        #endregion
    }
}
