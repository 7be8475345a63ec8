/*
 * XML-serializable request pairing an integer account ID with an AssociatesCollection.
 */
using System.Xml.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    [XmlRoot()]
    [System.Serializable()]
    public class GGABookingRequest
    {
        [XmlElement()]
        public int AccountId
        {
            get;
            set;
        }

        /// <summary>
        /// With no name given, XmlArrayItem writes one child element per item, named after the item
        /// type.
        /// </summary>
        [XmlArrayItem()]
        public AssociatesCollection AccountAssociateCollection { get; set; }
    }
}
