/*
 * Carries one color name, written as a ColorName XML attribute and as a data member.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable, DataContract]
    public  class VehicleColor
    {
        [XmlAttribute, DataMember]
        public string ColorName
        {
            get;
            set;
        }
    }
}
