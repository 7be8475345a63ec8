/*
 * Holds a cancellation policy ID, a vehicle type ID and name, and a whole-number MinCancelHrs
 * value, each written as an XML attribute and a data member.
 */
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(ElementName = "VehicleMinCancelHours")]
    [System.Serializable, DataContract]
    public class VehicleMinCancelHours
    {

        [XmlAttribute, DataMember]
        public int VehicleCxlPolicyID
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public int VehicleTypeID
        {
            get;
            set;
        }

        [XmlAttribute, DataMember]
        public string VehicleType
        {
            get;
            set;
        }

        /// <summary>
        /// Holds whole hours only; when unset it reads zero.
        /// </summary>
        [XmlAttribute, DataMember]
        public int MinCancelHrs
        {
            get;
            set;
        }
    }
}
