/*
 * Names a vehicle type with its ID and a display order.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(ElementName = "VehicleType")]
    [System.Serializable, DataContract]
    public  class VehicleType
    {
        [XmlAttribute,DataMember]
        public int VehicleTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// The XML attribute is named VehicleType, the same as the class name, while the property
        /// is VehicleTypeName.
        /// </summary>
        [XmlAttribute(AttributeName = "VehicleType"), DataMember]
        public string VehicleTypeName
        {
            get;
            set;
        }

        [XmlAttribute ,DataMember]
        public int DisplayOrder
        {
            get;
            set;
        }

    }
}
