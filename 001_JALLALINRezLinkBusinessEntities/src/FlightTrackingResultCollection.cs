using System;
using System.Collections.ObjectModel;

using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A strongly-typed collection of <see cref="FlightTrackingResult"/> objects.
    /// </summary>
    [Serializable()]
    [CollectionDataContract]
    [XmlRoot("FlightTrackingResultCollection")]
    public class FlightTrackingResultCollection : Collection<FlightTrackingResult>
    {
        ///<summary>
        /// Converts a collection to xml representation
        ///</summary>
        ///<returns>XML string of collection data</returns>
        public string ToXmlString()
        {
            // Writes every item with all of its attributes. The root name comes from XmlRoot, so
            // renaming the class does not change the XML.
            return Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
