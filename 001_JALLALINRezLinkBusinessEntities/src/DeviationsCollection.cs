#region Using Directives
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;
#endregion Using Directives
namespace JALLALIN.RezLink.BusinessEntities
{
    #region DeviationCollection
    /// <summary>
    /// DeviationCollection - Collection of Deviation objects.
    /// </summary>
    [CollectionDataContract]
    [XmlRoot(ElementName = "DeviationsCollection", Namespace = "")]
    [Serializable]
    public class DeviationsCollection : Collection<Deviations>
    {
           /// <summary>
        /// Method to be used to get Xml out of the current state of the DeviationsCollection object
        /// </summary>
        /// <returns></returns>
        public String ToXmlString()
        {
            // The root is DeviationsCollection in no namespace. Each entry is written as a
            // Deviations element carrying its own attributes and employee list.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
    #endregion DeviationCollection
}
