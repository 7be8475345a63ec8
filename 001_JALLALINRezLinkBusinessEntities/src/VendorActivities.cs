/*
 * Records one activity report against a reservation and an associate: activity type, driver
 * location and GPS readings, passenger count, times, trip notes, ETA and miles, and whether
 * notifications go out. The class derives from BaseBusinessEntity and declares IHasResID and
 * IHasAssociateID. Each property is an XML attribute and a data member. Each setter stores a new
 * value only when it differs, then raises OnPropertyChanged with the property's own name.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [XmlRoot(ElementName = "VendorActivities")]
    [DataContract]
    public class VendorActivities : BaseBusinessEntity, IHasResID, IHasAssociateID
    {
        /// <summary>
        /// Field defaults shape the output. Reservation secure ID, activity type, notes and driver
        /// location start null and are left out of the XML. Associate secure ID and the date,
        /// creator, map and ETA strings start empty and are written as empty attributes.
        /// </summary>
        private int _vendorActivitiesID;
        private int _reservationID;
        private string _reservationSecureID;
        private int _associateID;
        private string _associateSecureID = "";
        private int _FBOAddressBookID;
        private string _activityType;
        private string _postTripObservations;
        private string _driverLocation;
        private int _actualPaxCount;
        private string _localDateTime = string.Empty;
        private string _actualActivityDateTime = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdBy = string.Empty;
        private double _gPSLongitude;
        private double _gPSLatitude;
        private double _gPSSpeed;
        /// <summary>
        /// A new instance reports VendorWebsite as its source unless a caller sets another value.
        /// </summary>
        private string _sourceSystem = "VendorWebsite";
        private string _googleMapUrl = string.Empty;
        private string _estimatedTimeOfArrival = string.Empty;
        private int _estimatedMiles;
        /// <summary>
        /// Starts true, so an activity built without touching this flag reads as sending
        /// notifications.
        /// </summary>
        private bool _isSendNotifications = true;

        /// <summary>
        /// Starts at zero, so an instance with no ID yet still serializes VendorActivitiesID as 0.
        /// </summary>
        [XmlAttribute, DataMember]
        public int VendorActivitiesID
        {
            get
            {
                return _vendorActivitiesID;
            }
            set
            {
                // The inequality guard keeps listeners from hearing about assignments that change
                // nothing, such as reloading the same ID.
                if (_vendorActivitiesID != value)
                {
                    _vendorActivitiesID = value;
                    OnPropertyChanged("VendorActivitiesID");
                }
            }
        }

        /// <summary>
        /// ReservationID and ReservationSecureID are set separately; changing one does not change
        /// the other.
        /// </summary>
        [XmlAttribute, DataMember]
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
                    OnPropertyChanged("ReservationID");
                }
            }
        }

        [XmlAttribute, DataMember]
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

        /// <summary>
        /// The same holds for AssociateID and AssociateSecureID: each is stored and announced on
        /// its own.
        /// </summary>
        [XmlAttribute, DataMember]
        public int AssociateID
        {
            get
            {
                return _associateID;
            }
            set
            {
                if (_associateID != value)
                {
                    _associateID = value;
                    OnPropertyChanged("AssociateID");
                }
            }
        }

        [XmlAttribute, DataMember]
        public string AssociateSecureID
        {
            get { return _associateSecureID; }
            set
            {
                if (_associateSecureID != value)
                {
                    _associateSecureID = value;
                    OnPropertyChanged("AssociateSecureID");
                }
            }
        }

        /// <summary>
        /// Starts at zero, which the serializer writes as 0 rather than leaving it out.
        /// </summary>
        [XmlAttribute, DataMember]
        public int FBOAddressBookID
        {
            get
            {
                return _FBOAddressBookID;
            }
            set
            {
                if (_FBOAddressBookID != value)
                {
                    _FBOAddressBookID = value;
                    OnPropertyChanged("FBOAddressBookID");
                }
            }
        }

        [XmlAttribute, DataMember]
        public string ActivityType
        {
            get
            {
                return _activityType;
            }
            set
            {
                // Strings are compared by value, so assigning an equal but separate string raises
                // no notice, while going from null to empty does count as a change.
                if (_activityType != value)
                {
                    _activityType = value;
                    OnPropertyChanged("ActivityType");
                }
            }
        }

        /// <summary>
        /// Starts null, so no PostTripObservations attribute appears until a value is set.
        /// </summary>
        [XmlAttribute, DataMember]
        public string PostTripObservations
        {
            get
            {
                return _postTripObservations;
            }
            set
            {
                if (_postTripObservations != value)
                {
                    _postTripObservations = value;
                    OnPropertyChanged("PostTripObservations");
                }
            }
        }

        /// <summary>
        /// Free-text location, separate from the GPS numbers; setting one does not update the
        /// other.
        /// </summary>
        [XmlAttribute, DataMember]
        public string DriverLocation
        {
            get
            {
                return _driverLocation;
            }
            set
            {
                if (_driverLocation != value)
                {
                    _driverLocation = value;
                    OnPropertyChanged("DriverLocation");
                }
            }
        }

        /// <summary>
        /// Has no range check, so any int, negative included, is stored and announced.
        /// </summary>
        [XmlAttribute, DataMember]
        public int ActualPaxCount
        {
            get
            {
                return _actualPaxCount;
            }
            set
            {
                if (_actualPaxCount != value)
                {
                    _actualPaxCount = value;
                    OnPropertyChanged("ActualPaxCount");
                }
            }
        }

        /// <summary>
        /// All date and time values in this class are strings, so no parsing or time-zone
        /// conversion happens here; their format is set by whoever fills them.
        /// </summary>
        [XmlAttribute, DataMember]
        public string LocalDateTime
        {
            get
            {
                return _localDateTime;
            }
            set
            {
                if (_localDateTime != value)
                {
                    _localDateTime = value;
                    OnPropertyChanged("LocalDateTime");
                }
            }
        }

        [XmlAttribute, DataMember]
        public string ActualActivityDateTime
        {
            get
            {
                return _actualActivityDateTime;
            }
            set
            {
                if (_actualActivityDateTime != value)
                {
                    _actualActivityDateTime = value;
                    OnPropertyChanged("ActualActivityDateTime");
                }
            }
        }

        /// <summary>
        /// CreatedDate and CreatedBy are plain settable strings, and this class does not stamp them
        /// on creation.
        /// </summary>
        [XmlAttribute, DataMember]
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (_createdDate != value)
                {
                    _createdDate = value;
                    OnPropertyChanged("CreatedDate");
                }
            }
        }

        [XmlAttribute, DataMember]
        public string CreatedBy
        {
            get
            {
                return _createdBy;
            }
            set
            {
                if (_createdBy != value)
                {
                    _createdBy = value;
                    OnPropertyChanged("CreatedBy");
                }
            }
        }

        /// <summary>
        /// Longitude and latitude default to zero, so an unset position reads as 0,0 and cannot be
        /// told apart from a real reading there.
        /// </summary>
        [XmlAttribute,DataMember]
        public double GPSLongitude
        {
            get
            {
                return _gPSLongitude;
            }
            set
            {
                // This is a plain double comparison. NaN never equals itself, so assigning NaN
                // raises a change notice every time, even when the field already holds NaN.
                if (_gPSLongitude != value)
                {
                    _gPSLongitude = value;
                    OnPropertyChanged("GPSLongitude");
                }
            }
        }

        [XmlAttribute, DataMember]
        public double GPSLatitude
        {
            get
            {
                return _gPSLatitude;
            }
            set
            {
                if (_gPSLatitude != value)
                {
                    _gPSLatitude = value;
                    OnPropertyChanged("GPSLatitude");
                }
            }
        }

        /// <summary>
        /// No unit is fixed here; the value is stored exactly as assigned.
        /// </summary>
        [XmlAttribute, DataMember]
        public double GPSSpeed
        {
            get
            {
                return _gPSSpeed;
            }
            set
            {
                if (_gPSSpeed != value)
                {
                    _gPSSpeed = value;
                    OnPropertyChanged("GPSSpeed");
                }
            }
        }

        [XmlAttribute, DataMember]
        public string SourceSystem
        {
            get
            {
                return _sourceSystem;
            }
            set
            {
                if (_sourceSystem != value)
                {
                    _sourceSystem = value;
                    OnPropertyChanged("SourceSystem");
                }
            }
        }

        /// <summary>
        /// Starts empty; nothing here builds the link from the GPS fields.
        /// </summary>
        [XmlAttribute, DataMember]
        public string GoogleMapUrl
        {
            get
            {
                return _googleMapUrl;
            }
            set
            {
                if (_googleMapUrl != value)
                {
                    _googleMapUrl = value;
                    OnPropertyChanged("GoogleMapUrl");
                }
            }
        }

        [XmlAttribute, DataMember]
        public string EstimatedTimeOfArrival
        {
            get
            {
                return _estimatedTimeOfArrival;
            }
            set
            {
                // Like the dates, the ETA is text; nothing derives it from EstimatedMiles or
                // GPSSpeed.
                if (_estimatedTimeOfArrival != value)
                {
                    _estimatedTimeOfArrival = value;
                    OnPropertyChanged("EstimatedTimeOfArrival");
                }
            }
        }

        /// <summary>
        /// Holds whole miles only. Assigning a fractional distance needs an explicit cast, which
        /// truncates 12.7 to 12.
        /// </summary>
        [XmlAttribute,DataMember]
        public int EstimatedMiles
        {
            get
            {
                return _estimatedMiles;
            }
            set
            {
                if (_estimatedMiles != value)
                {
                    _estimatedMiles = value;
                    OnPropertyChanged("EstimatedMiles");
                }
            }
        }

        [XmlAttribute, DataMember]
        public bool IsSendNotifications
        {
            get { return _isSendNotifications; }
            set
            {
                // Setting the same flag twice raises at most one notice, since only a real change
                // passes this check.
                if (_isSendNotifications != value)
                {
                    _isSendNotifications = value;
                    OnPropertyChanged("IsSendNotifications");
                }
            }
        }  
    }
}
