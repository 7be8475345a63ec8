/*
 * Describes one message reported by a device. It holds the driver and message number, a UTC
 * offset, the reservation by ID, number and secure ID, and the user and user state. It also holds
 * device info, a position fix with bearing, speed, validity, accuracy and provider, the remaining
 * battery, a timestamp and the app type. Every property is a private field with a getter and a
 * setter that stores the value and calls OnPropertyChanged with the property name only when it
 * changed. ToXmlString hands the whole object to XmlSerializerDeserializer, and XmlRoot and
 * XmlAttribute shape that XML as a single DeviceStatusMessage element with every property an
 * attribute.
 */
using JALLALIN.RezLink.Serialization;
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot("DeviceStatusMessage")]
    public class DeviceStatusMessage : BaseBusinessEntity
    {
        
        /// <summary>
        /// IDs and counters are plain ints with no range check here; 0 is what an unset message
        /// carries.
        /// </summary>
        private int _driverID;
        private int _messageNumber;
        /// <summary>
        /// No unit or sign rule is applied to this value in this class; it is stored and serialized
        /// as given.
        /// </summary>
        private int _utcOffset;
        private int _reservationID;
        private string _reservationNumber;
        private string _reservationSecureID;
        private string _userName;
        private UserState _userState;
        private string _deviceInfo;
        private double _latitude;
        private double _longitude;
        private double _bearing;
        private double _speed;
        private LocationValidity _locationValidity;
        private LocationAccuracy _locationAccuracy;
        private LocationProvider _locationProvider;
        private int _batteryRemaining;
        /// <summary>
        /// Set from the local clock when the object is constructed, so a message that never assigns
        /// TimeStamp still carries its creation time. DataContractSerializer does not run
        /// constructors or field initializers, so an instance it creates without a TimeStamp member
        /// keeps DateTime.MinValue instead.
        /// </summary>
        private DateTime _timeStamp = DateTime.Now;
        private AppType _appType;


        /// <summary>
        /// Serializes the current property values on each call and caches nothing, so changes made
        /// after one call show up in the next. Any exception from GetSerializedXmlString is not
        /// caught here and reaches the caller.
        /// </summary>
        public string ToXmlString()
        {
            // ToString is applied to whatever GetSerializedXmlString returns, so the exact string
            // form depends on that helper's return type.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

        [DataMember]
        [XmlAttribute]
        public int DriverID
        {
            get { return _driverID; }
            set
            {
                if (_driverID != value)
                {
                    _driverID = value;
                    OnPropertyChanged("DriverID");
                }
            }
        }
        
        [DataMember]
        [XmlAttribute]
        public int MessageNumber
        {
            get { return _messageNumber; }
            set
            {
                if (_messageNumber != value)
                {
                    _messageNumber = value;
                    OnPropertyChanged("MessageNumber");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int UTCOffset
        {
            get { return _utcOffset; }
            set
            {
                if (_utcOffset != value)
                {
                    _utcOffset = value;
                    OnPropertyChanged("UTCOffset");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int ReservationID
        {
            get { return _reservationID; }
            set
            {
                if (_reservationID != value)
                {
                    _reservationID = value;
                    OnPropertyChanged("ReservationID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string ReservationNumber
        {
            get { return _reservationNumber; }
            set
            {
                if (_reservationNumber != value)
                {
                    _reservationNumber = value;
                    OnPropertyChanged("ReservationNumber");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string ReservationSecureID
        {
            get { return _reservationSecureID; }
            set
            {
                if (_reservationSecureID != value)
                {
                    _reservationSecureID = value;
                    OnPropertyChanged("ReservationSecureID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public UserState UserState
        {
            get { return _userState; }
            set
            {
                if (_userState != value)
                {
                    _userState = value;
                    OnPropertyChanged("UserState");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DeviceInfo
        {
            get { return _deviceInfo; }
            set
            {
                if (_deviceInfo != value)
                {
                    _deviceInfo = value;
                    OnPropertyChanged("DeviceInfo");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double Latitude
        {
            get { return _latitude; }
            set
            {
                // A device sending NaN coordinates raises Latitude notifications on every
                // assignment, even when the value is unchanged, because NaN never equals itself.
                if (_latitude != value)
                {
                    _latitude = value;
                    OnPropertyChanged("Latitude");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double Longitude
        {
            get { return _longitude; }
            set
            {
                if (_longitude != value)
                {
                    _longitude = value;
                    OnPropertyChanged("Longitude");
                }
            }
        }

        /// <summary>
        /// Bearing and Speed are stored exactly as received; no wraparound (for example 370 to 10)
        /// or unit conversion happens here.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public double Bearing
        {
            get { return _bearing; }
            set
            {
                if (_bearing != value)
                {
                    _bearing = value;
                    OnPropertyChanged("Bearing");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double Speed
        {
            get { return _speed; }
            set
            {
                if (_speed != value)
                {
                    _speed = value;
                    OnPropertyChanged("Speed");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public LocationValidity LocationValidity
        {
            get { return _locationValidity; }
            set
            {
                if (_locationValidity != value)
                {
                    _locationValidity = value;
                    OnPropertyChanged("LocationValidity");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public LocationAccuracy LocationAccuracy
        {
            get { return _locationAccuracy; }
            set
            {
                if (_locationAccuracy != value)
                {
                    _locationAccuracy = value;
                    OnPropertyChanged("LocationAccuracy");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public LocationProvider LocationProvider
        {
            get { return _locationProvider; }
            set
            {
                if (_locationProvider != value)
                {
                    _locationProvider = value;
                    OnPropertyChanged("LocationProvider");
                }
            }
        }

        /// <summary>
        /// No range check: negative or very large numbers are stored and serialized unchanged.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int BatteryRemaining
        {
            get { return _batteryRemaining; }
            set
            {
                if (_batteryRemaining != value)
                {
                    _batteryRemaining = value;
                    OnPropertyChanged("BatteryRemaining");
                }
            }
        }

        /// <summary>
        /// As an XML attribute the DateTime is written in xs:dateTime form, so the Kind chosen at
        /// assignment decides whether an offset appears in the text.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                // DateTime != compares ticks only and ignores Kind. Assigning a UTC value with the
                // same ticks as the local one is treated as no change: neither the field nor its
                // Kind is updated, and no notification fires.
                if (_timeStamp != value)
                {
                    _timeStamp = value;
                    OnPropertyChanged("TimeStamp");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public AppType AppType
        {
            // Starts at the enum's zero value; like the other enum properties, XmlSerializer
            // writes it as the enum member's name in the attribute.
            get { return _appType; }
            set
            {
                if (_appType != value)
                {
                    _appType = value;
                    OnPropertyChanged("AppType");
                }
            }
        }

        


    }
}
