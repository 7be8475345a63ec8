/*
 * One mapping row that links an associate's external vehicle type group and type to integer
 * vehicle type IDs. Every property is written both as an XML attribute and as a data member.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    [XmlRoot]
    [DataContract]
    [System.Serializable()]
    public class VehicleTypesCrossReference
    {
        [XmlAttribute]
        [DataMember]
        public int VehicleTypesID
        {
            get;
            set;
        }

        [XmlAttribute]
        [DataMember]
        public int AssociateID
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer omits attributes whose string value is null, so an unset external group or
        /// type does not appear in the XML.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string ExternalVehicleTypeGroup
        {
            get;
            set;
        }

        [XmlAttribute]
        [DataMember]
        public string ExternalVehicleType
        {
            get;
            set;
        }

        [XmlAttribute]
        [DataMember]
        public int VehicleTypeID
        {
            get;
            set;
        }
    }
}
