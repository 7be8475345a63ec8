/*
 * Describes one vehicle by make, model, year, color and plate, together with its IDs. Each
 * property is written as an XML attribute and a data member. Each setter assigns only when the
 * value differs, then reports the change by property name through OnPropertyChanged, which comes
 * from BaseBusinessEntity.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable, DataContract]
    [XmlRoot]
    public class VehicleMakeModel : BaseBusinessEntity
    {
        /// <summary>
        /// Make, model and the combined text start empty and the numbers start at zero. Color and
        /// plate start null, so XmlSerializer writes no VehicleColor or VehicleLicensePlate
        /// attribute until they are set.
        /// </summary>
        string _vehicleMake = string.Empty;
        string _vehicleModel = string.Empty;
        string _vehicleMakeModel = string.Empty;
        int _vehicleMakeModelID = 0;
        int _vehicleID = 0;
        int _vehicleYear = 0;
        string _vehicleColor;
        string _plateNumber;

        [XmlAttribute, DataMember]
        public int VehicleMakeModelID
        {
            get { return _vehicleMakeModelID; }
            set
            {
                // Assigning the same value again raises no notification, so listeners only see
                // real changes.
                if (_vehicleMakeModelID != value)
                {
                    _vehicleMakeModelID = value;
                    OnPropertyChanged("VehicleMakeModelID");
                }
            }
        }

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
        public string VehicleMake
        {
            get { return _vehicleMake; }
            set
            {
                if (_vehicleMake != value)
                {
                    _vehicleMake = value;
                    OnPropertyChanged("VehicleMake");
                }
            }
        }

        [XmlAttribute, DataMember]
        public string VehicleModel
        {
            get { return _vehicleModel; }
            set
            {
                if (_vehicleModel != value)
                {
                    _vehicleModel = value;
                    OnPropertyChanged("VehicleModel");
                }
            }
        }

        /// <summary>
        /// The XML attribute is named VehicleModelMake, while the change notice uses
        /// VehicleMakeAndModel; both names matter when renaming.
        /// </summary>
        [XmlAttribute(AttributeName = "VehicleModelMake"), DataMember]
        public string VehicleMakeAndModel
        {
            get { return _vehicleMakeModel; }
            // This value is stored on its own: setting VehicleMake or VehicleModel does not update
            // it, so callers must set it separately.
            set
            {
                if (_vehicleMakeModel != value)
                {
                    _vehicleMakeModel = value;
                    OnPropertyChanged("VehicleMakeAndModel");
                }
            }
        }

        [XmlAttribute(AttributeName = "VehicleYear"), DataMember]
        public int VehicleYear
        {
            get { return _vehicleYear; }
            set
            {
                if (_vehicleYear != value)
                {
                    _vehicleYear = value;
                    OnPropertyChanged("VehicleYear");
                }
            }
        }

        [XmlAttribute(AttributeName = "VehicleColor"), DataMember]
        public string VehicleColor
        {
            get { return _vehicleColor; }
            set
            {
                if (_vehicleColor != value)
                {
                    _vehicleColor = value;
                    OnPropertyChanged("VehicleColor");
                }
            }
        }

        /// <summary>
        /// Appears in XML as VehicleLicensePlate, while the change notice names PlateNumber.
        /// </summary>
        [XmlAttribute(AttributeName = "VehicleLicensePlate"), DataMember]
        public string PlateNumber
        {
            get { return _plateNumber; }
            set
            {
                if (_plateNumber != value)
                {
                    _plateNumber = value;
                    OnPropertyChanged("PlateNumber");
                }
            }
        }
    }
}
