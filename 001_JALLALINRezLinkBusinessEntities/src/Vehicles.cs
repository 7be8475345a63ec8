/*
 * Pairs a vehicle ID and label with a count, each written as an XML attribute and a data member.
 * Each setter stores a new value only when it differs, then announces it through OnPropertyChanged
 * from BaseBusinessEntity.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable, DataContract]
    [XmlRoot]
    public class Vehicles : BaseBusinessEntity
    {
        /// <summary>
        /// The label starts empty and both numbers start at zero, so an unset instance still
        /// serializes all three attributes.
        /// </summary>
        string _vehicle = string.Empty;
        int _vehicleID=0;
        int _vehicleCount=0;

        [XmlAttribute, DataMember]
        public int VehicleID
        {
            get { return _vehicleID; }
            set
            {
                if (_vehicleID != value)
                {
                    _vehicleID = value;
                    OnPropertyChanged("VehicleID");
                }
            }
        }

        [XmlAttribute, DataMember]
        public string Vehicle
        {
            get { return _vehicle; }
            set
            {
                if (_vehicle != value)
                {
                    _vehicle = value;
                    OnPropertyChanged("Vehicle");
                }
            }
        }

        /// <summary>
        /// Setting the count to its current value raises no change notice.
        /// </summary>
        [XmlAttribute, DataMember]
        public int VehicleCount
        {
            get { return _vehicleCount; }
            set
            {
                if (_vehicleCount != value)
                {
                    _vehicleCount = value;
                    OnPropertyChanged("VehicleCount");
                }
            }
        }
    }
}
