/*
 * Carries the data for one customer notification tied to a reservation: reservation keys, pickup
 * time and address, driver and vehicle contact details, five integer settings with five matching
 * Msg strings, a map link and a driver image. Every property wraps a private field. Its setter
 * compares the new value with the stored one and, only when they differ, stores it and calls
 * OnPropertyChanged from BaseBusinessEntity with the property's own name. All properties carry
 * both [XmlAttribute] and [DataMember], so XmlSerializer writes them as flat attributes of one
 * CustomerNotification element and DataContractSerializer writes them as members. No property
 * reads or changes another, so they can be set in any order.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    #region Using Directives
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    #endregion Using Directives

    /// <summary>
    /// Customer Notification - Coach Web screen used to manage customer notifications text and images, customer notifications sent out
    /// based on the timing of certain status keys.
    /// </summary>
    [DataContract]
    [XmlRoot(ElementName = "CustomerNotification")]
    [Serializable]
    public class CustomerNotification : BaseBusinessEntity
    {
        #region Private Variables

        private int _reservationID;
        /// <summary>
        /// Most string fields start as string.Empty, so a fresh instance returns empty text rather
        /// than null from these properties.
        /// </summary>
        private string _reservationNumber = string.Empty;
        private string _secureID = string.Empty;
        private int _ascPaxID;
        private string _paxDisplayName = string.Empty;
        /// <summary>
        /// Starts as default(DateTime), that is DateTime.MinValue, until PickupDateTime is
        /// assigned.
        /// </summary>
        private DateTime _pickupDateTime;
        /// <summary>
        /// Unlike the other string fields, this one has no initializer and starts as null.
        /// XmlSerializer leaves a null attribute out, so PickupAddress is absent from the XML until
        /// it is set.
        /// </summary>
        private string _pickupAddress;
        private string _driverName = string.Empty;
        private string _driverCellPhone = string.Empty;
        private string _vehicleName = string.Empty;
        private string _vehiclePhone = string.Empty;
        private bool _isVehicleMakePreference;
        /// <summary>
        /// DriverNameAndNumber, DriverOnSite, PassengerOnBoard, PassengerDropped and MilesFromDrop
        /// are plain ints starting at 0. Each has a string field with the same stem and a Msg
        /// suffix, but nothing in this class links an int to its string.
        /// </summary>
        private int _driverNameAndNumber;
        private int _driverOnSite;
        private int _passengerOnBoard;
        private int _passengerDropped;
        private int _milesFromDrop;
        private bool _isMapLink;
        private string _driverNameAndNumberMsg = string.Empty;
        private string _driverOnSiteMsg = string.Empty;
        private string _passengerOnBoardMsg = string.Empty;
        private string _passengerDroppedMsg = string.Empty;
        /// <summary>
        /// Backs MilesFromDropMsg despite its capitalised name.
        /// </summary>
        private string _MilesFromDropMsg = string.Empty;
        private string _mapLinkURL = string.Empty;
        /// <summary>
        /// Starts as null; the setter stores the caller's array reference as it is.
        /// </summary>
        private byte[] _driverImage;

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerNotification()
        {

        }
        #endregion Constructor

        /// <summary>
        /// Because the setter compares before assigning, setting the same value again raises no
        /// notification. For example, setting 42 twice calls OnPropertyChanged once, and setting 0
        /// on a new instance raises none.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int ReservationID
        {
            get
            {
                return _reservationID;
            }
            set
            {
                if (_reservationID != value)
                {
                    _reservationID = value;
                    // The name is a literal string, so renaming the property without editing this
                    // literal leaves the notification carrying the old name.
                    OnPropertyChanged("ReservationID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string ReservationNumber
        {
            get
            {
                return _reservationNumber;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises no notification. Changing from "" to null does count as a
                // change.
                if (_reservationNumber != value)
                {
                    _reservationNumber = value;
                    OnPropertyChanged("ReservationNumber");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string SecureID
        {
            get
            {
                return _secureID;
            }
            set
            {
                if (_secureID != value)
                {
                    _secureID = value;
                    OnPropertyChanged("SecureID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int AscPaxID
        {
            get
            {
                return _ascPaxID;
            }
            set
            {
                if (_ascPaxID != value)
                {
                    _ascPaxID = value;
                    OnPropertyChanged("AscPaxID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string PaxDisplayName
        {
            get
            {
                return _paxDisplayName;
            }
            set
            {
                if (_paxDisplayName != value)
                {
                    _paxDisplayName = value;
                    OnPropertyChanged("PaxDisplayName");
                }
            }
        }

        /// <summary>
        /// As an XML attribute this value is written in xs:dateTime form.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public DateTime PickupDateTime
        {
            get
            {
                return _pickupDateTime;
            }
            set
            {
                // DateTime != compares tick counts only, so two values with the same ticks but a
                // different Kind, such as Local and Utc, count as equal and raise no notification.
                if (_pickupDateTime != value)
                {
                    _pickupDateTime = value;
                    OnPropertyChanged("PickupDateTime");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string PickupAddress
        {
            get
            {
                return _pickupAddress;
            }
            set
            {
                // Because the field starts as null, the first assignment of string.Empty counts as
                // a change and raises a notification.
                if (_pickupAddress != value)
                {
                    _pickupAddress = value;
                    OnPropertyChanged("PickupAddress");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string DriverName
        {
            get
            {
                return _driverName;
            }
            set
            {
                if (_driverName != value)
                {
                    _driverName = value;
                    OnPropertyChanged("DriverName");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string DriverCellPhone
        {
            get
            {
                return _driverCellPhone;
            }
            set
            {
                if (_driverCellPhone != value)
                {
                    _driverCellPhone = value;
                    OnPropertyChanged("DriverCellPhone");
                }
            }
        }


        [XmlAttribute]
        [DataMember]
        public string VehicleName
        {
            get
            {
                return _vehicleName;
            }
            set
            {
                if (_vehicleName != value)
                {
                    _vehicleName = value;
                    OnPropertyChanged("VehicleName");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string VehiclePhone
        {
            get
            {
                return _vehiclePhone;
            }
            set
            {
                if (_vehiclePhone != value)
                {
                    _vehiclePhone = value;
                    OnPropertyChanged("VehiclePhone");
                }
            }
        }

        /// <summary>
        /// XmlSerializer writes this as the attribute text true or false.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Boolean IsVehicleMakePreference
        {
            get
            {
                return _isVehicleMakePreference;
            }
            set
            {
                if (_isVehicleMakePreference != value)
                {
                    _isVehicleMakePreference = value;
                    OnPropertyChanged("IsVehicleMakePreference");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int DriverNameAndNumber
        {
            get
            {
                return _driverNameAndNumber;
            }
            set
            {
                if (_driverNameAndNumber != value)
                {
                    _driverNameAndNumber = value;
                    OnPropertyChanged("DriverNameAndNumber");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int DriverOnSite
        {
            get
            {
                return _driverOnSite;
            }
            set
            {
                if (_driverOnSite != value)
                {
                    _driverOnSite = value;
                    OnPropertyChanged("DriverOnSite");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int PassengerOnBoard
        {
            get
            {
                return _passengerOnBoard;
            }
            set
            {
                if (_passengerOnBoard != value)
                {
                    _passengerOnBoard = value;
                    OnPropertyChanged("PassengerOnBoard");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int PassengerDropped
        {
            get
            {
                return _passengerDropped;
            }
            set
            {
                if (_passengerDropped != value)
                {
                    _passengerDropped = value;
                    OnPropertyChanged("PassengerDropped");
                }
            }
        }

        /// <summary>
        /// There is no range check, so a negative value is stored as given.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int MilesFromDrop
        {
            get
            {
                return _milesFromDrop;
            }
            set
            {
                if (_milesFromDrop != value)
                {
                    _milesFromDrop = value;
                    OnPropertyChanged("MilesFromDrop");
                }
            }
        }

        /// <summary>
        /// This flag is independent of MapLinkURL; setting one leaves the other unchanged.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Boolean IsMapLink
        {
            get
            {
                return _isMapLink;
            }
            set
            {
                if (_isMapLink != value)
                {
                    _isMapLink = value;
                    OnPropertyChanged("IsMapLink");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string DriverNameAndNumberMsg
        {
            get
            {
                return _driverNameAndNumberMsg;
            }
            set
            {
                if (_driverNameAndNumberMsg != value)
                {
                    _driverNameAndNumberMsg = value;
                    OnPropertyChanged("DriverNameAndNumberMsg");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string DriverOnSiteMsg
        {
            get
            {
                return _driverOnSiteMsg;
            }
            set
            {
                if (_driverOnSiteMsg != value)
                {
                    _driverOnSiteMsg = value;
                    OnPropertyChanged("DriverOnSiteMsg");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string PassengerOnBoardMsg
        {
            get
            {
                return _passengerOnBoardMsg;
            }
            set
            {
                if (_passengerOnBoardMsg != value)
                {
                    _passengerOnBoardMsg = value;
                    OnPropertyChanged("PassengerOnBoardMsg");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string PassengerDroppedMsg
        {
            get
            {
                return _passengerDroppedMsg;
            }
            set
            {
                if (_passengerDroppedMsg != value)
                {
                    _passengerDroppedMsg = value;
                    OnPropertyChanged("PassengerDroppedMsg");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string MilesFromDropMsg
        {
            get
            {
                return _MilesFromDropMsg;
            }
            set
            {
                if (_MilesFromDropMsg != value)
                {
                    _MilesFromDropMsg = value;
                    OnPropertyChanged("MilesFromDropMsg");
                }
            }
        }

        /// <summary>
        /// The value is stored as given, with no URL format check.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string MapLinkURL
        {
            get
            {
                return _mapLinkURL;
            }
            set
            {
                if (_mapLinkURL != value)
                {
                    _mapLinkURL = value;
                    OnPropertyChanged("MapLinkURL");
                }
            }
        }

        /// <summary>
        /// As an XML attribute, a byte array is written as base64 text, so the whole image sits
        /// inside one attribute value.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public byte[] DriverImage
        {
            get
            {
                return _driverImage;
            }
            set
            {
                // For an array, != compares references, not contents. Assigning a new array with
                // identical bytes raises a notification, while changing bytes inside the stored
                // array raises none.
                if (_driverImage != value)
                {
                    _driverImage = value;
                    OnPropertyChanged("DriverImage");
                }
            }
        }
    }
}
