using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.BusinessEntities;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    /// <summary>
    /// Aggregates strongly-typed domain collections into a single class.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "DaldaTiaDomainData")]
    [DataContract]
    public class DaldaTiaDomainData : BaseBusinessEntity
    {
        /// <summary>
        /// Gets or sets the strongly-typed AccountCrossReferenceCollection.
        /// </summary>
        [DataMember]
        [XmlArrayItem]
        public AccountCrossReferenceCollection AccountCrossReferenceCollection { get; set; }

        /// <summary>
        /// Gets or sets the strongly-typed VehicleTypeCrossReferenceCollection.
        /// </summary>
        [DataMember]
        [XmlArrayItem]
        public VehicleTypeCrossReferenceCollection VehicleTypeCrossReferenceCollection { get; set; }
    }
}
