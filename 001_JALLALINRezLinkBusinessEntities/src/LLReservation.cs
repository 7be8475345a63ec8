/*
 * Defines a reservation record that raises change notifications, plus a list type for it, both set
 * up for XML and data-contract serialization. Each public property wraps a private field. Its
 * setter writes the field and calls the inherited OnPropertyChanged with the property's own name,
 * but only when the incoming value differs from the stored one. Scalar values map to XML
 * attributes, while the nested location list maps to a child element, so a reservation carries its
 * stops alongside its summary values. LLReservationCollection groups reservations and turns the
 * whole list into XML text through a shared serialization helper.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;
using Newtonsoft.Json;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// A flat reservation view holding identity, timing, driver, vendor, vehicle and passenger
    /// values, pickup and drop-off details, and an optional list of stops. The class does not
    /// derive the pickup and drop-off fields from LocationCollection or check them against it, so
    /// whoever fills the object sets both and keeps them consistent.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "LLReservation")]
    [System.Runtime.Serialization.DataContract]
    public class LLReservation : BaseBusinessEntity
    {

        #region Private Properties

        /// <summary>
        /// Four string fields start as string.Empty: this one, both location summaries and the
        /// vehicle number. The other strings start null. This holds when a constructor builds the
        /// object, as XmlSerializer does; DataContractSerializer creates instances without running
        /// field initializers, so a member missing from its input stays null even here.
        /// </summary>
        private string _reservationNumber = string.Empty;
        private Single _duration;
        /// <summary>
        /// DateTime fields stay at DateTime.MinValue until set, and value types are always written
        /// out, so an unset time still appears in the serialized output as that minimum value.
        /// </summary>
        private DateTime _pickupDateTime;
        private DateTime _spotTime;
        private int _driverNumber;
        private int _vendorNumber;
        private string _pickupLocationSummary = string.Empty;
        private string _dropOffLocationSummary = string.Empty;
        private int _pickupAddressBookID;
        private int _dropOffAddressBookID;
        /// <summary>
        /// Coordinates are kept as Single. Near 40 degrees the float step is 2^-18, about 3.8e-6
        /// degrees, so finer digits from a double source are rounded off when stored here.
        /// </summary>
        private Single _pickupLatitude;
        private Single _pickupLongitude;
        private Single _dropOffLatitude;
        private Single _dropOffLongitude;
        /// <summary>
        /// These type and category strings, like Status and PassengerName, start null and are not
        /// checked against any list of allowed values.
        /// </summary>
        private string _pickupAddressType;
        private string _dropOffAddressType;
        private string _pickupAddressCategory;
        private string _dropOffAddressCategory;
        private string _status;
        private string _vehicleNumber = string.Empty;
        private int _passengerID;
        private int _passengerNumber;
        private string _passengerName;
        private int _ascPilotID;

        /// <summary>
        /// Starts null and no constructor creates it, so readers must handle a reservation that has
        /// no location list at all.
        /// </summary>
        private LocationCollection _locationCollection;

        #endregion

        #region Properties

        /// <summary>
        /// Reservation Number
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string ReservationNumber 
        { 
            get
            {
                return _reservationNumber;
            }
            // string != compares content, so assigning a different string instance with the same
            // characters leaves the field alone and raises nothing. null and string.Empty count as
            // different, so switching between them does notify.
            set
            {
                if (_reservationNumber != value)
                {
                    // The field is written before OnPropertyChanged runs, so anything it triggers
                    // that reads ReservationNumber sees the new value rather than the old one.
                    _reservationNumber = value;
                    // The name is a string literal that matches the property; renaming the
                    // property without changing this literal would send notifications under a name
                    // no longer on the class.
                    OnPropertyChanged("ReservationNumber");
                }
            }
        }

        /// <summary>
        /// Duration of the reservation expressed in hours (reservation.duration)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public Single Duration
        {
            get
            {
                return _duration;
            }
            set
            {
                // For Single, NaN != NaN is true, so assigning NaN while the field already holds
                // NaN still reassigns and notifies every time. 0.0f and -0.0f compare equal, so
                // switching between them changes nothing.
                if (_duration != value)
                {
                    _duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }


        /// <summary>
        /// The pickup date time of the reservation (reservation.PickupDateTime)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public DateTime PickupDateTime
        {
            get
            {
                return _pickupDateTime;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Setting the same instant
                // with a different Kind, for example Utc over Unspecified, is skipped, and the old
                // Kind is kept.
                if (_pickupDateTime != value)
                {
                    _pickupDateTime = value;
                    OnPropertyChanged("PickupDateTime");
                }
            }
        }

        /// <summary>
        /// The spot time of the reservation (reservation.SpotTime)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public DateTime SpotTime
        {
            get
            {
                return _spotTime;
            }
            set
            {
                if (_spotTime != value)
                {
                    // No ordering between SpotTime and PickupDateTime is checked here; either may
                    // be set first and hold any value relative to the other.
                    _spotTime = value;
                    OnPropertyChanged("SpotTime");
                }
            }
        }


        /// <summary>
        ///The number of the driver linked to this reservation (reservation.DriverNumber)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int DriverNumber
        {
            get
            {
                return _driverNumber;
            }
            set
            {
                // int fields default to 0, so setting 0 on a fresh instance raises nothing, and a
                // number left unset looks the same as one set to 0.
                if (_driverNumber != value)
                {
                    _driverNumber = value;
                    OnPropertyChanged("DriverNumber");
                }
            }
        }

        /// <summary>
        ///The number of the vendor linked to this reservation (reservation.VendorNumber)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int VendorNumber
        {
            get
            {
                return _vendorNumber;
            }
            set
            {
                if (_vendorNumber != value)
                {
                    _vendorNumber = value;
                    OnPropertyChanged("VendorNumber");
                }
            }
        }

        /// <summary>
        /// Summary of the pickup location of the reservation
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string PickupLocationSummary
        {
            get
            {
                return _pickupLocationSummary;
            }
            set
            {
                if (_pickupLocationSummary != value)
                {
                    _pickupLocationSummary = value;
                    OnPropertyChanged("PickupLocationSummary");
                }
            }
        }

        /// <summary>
        /// Summary of the dropoff location of the reservation
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string DropOffLocationSummary
        {
            get
            {
                return _dropOffLocationSummary;
            }
            set
            {
                if (_dropOffLocationSummary != value)
                {
                    _dropOffLocationSummary = value;
                    OnPropertyChanged("DropOffLocationSummary");
                }
            }
        }

        
        /// <summary>
        ///The address book ID of the pickup location  (reservationPI.PickupAddressBookID)  
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int PickupAddressBookID
        {
            get
            {
                return _pickupAddressBookID;
            }
            set
            {
                if (_pickupAddressBookID != value)
                {
                    _pickupAddressBookID = value;
                    OnPropertyChanged("PickupAddressBookID");
                }
            }
        }

        /// <summary>
        ///The address book ID of the dropoff location  (reservationPI.DropOffAddressBookID)  
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int DropOffAddressBookID
        {
            get
            {
                return _dropOffAddressBookID;
            }
            set
            {
                if (_dropOffAddressBookID != value)
                {
                    _dropOffAddressBookID = value;
                    OnPropertyChanged("DropOffAddressBookID");
                }
            }
        }

        /// <summary>
        /// Latitude of the pickup location (reservationPI.PickupLatitude)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public Single PickupLatitude
        {
            get
            {
                return _pickupLatitude;
            }
            set
            {
                if (_pickupLatitude != value)
                {
                    _pickupLatitude = value;
                    OnPropertyChanged("PickupLatitude");
                }
            }
        }

        /// <summary>
        /// Longitude of the pickup location (reservationPI.PickupLongitude)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public Single PickupLongitude
        {
            get
            {
                return _pickupLongitude;
            }
            set
            {
                if (_pickupLongitude != value)
                {
                    _pickupLongitude = value;
                    OnPropertyChanged("PickupLongitude");
                }
            }
        }

        /// <summary>
        /// Latitude of the dropoff location (reservationPI.DropOffLatitude)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public Single DropOffLatitude
        {
            get
            {
                return _dropOffLatitude;
            }
            set
            {
                if (_dropOffLatitude != value)
                {
                    _dropOffLatitude = value;
                    OnPropertyChanged("DropOffLatitude");
                }
            }
        }

        /// <summary>
        /// Longitude of the dropoff location (reservationPI.DropOffLongitude)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public Single DropOffLongitude
        {
            get
            {
                return _dropOffLongitude;
            }
            set
            {
                if (_dropOffLongitude != value)
                {
                    _dropOffLongitude = value;
                    OnPropertyChanged("DropOffLongitude");
                }
            }
        }



        /// <summary>
        /// Type of pickup address (reservationPI.PickupAddressType)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string PickupAddressType
        {
            get
            {
                return _pickupAddressType;
            }
            set
            {
                if (_pickupAddressType != value)
                {
                    _pickupAddressType = value;
                    OnPropertyChanged("PickupAddressType");
                }
            }
        }

        /// <summary>
        /// Type of dropoff address (reservationPI.DropOffAddressType)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string DropOffAddressType
        {
            get
            {
                return _dropOffAddressType;
            }
            set
            {
                if (_dropOffAddressType != value)
                {
                    _dropOffAddressType = value;
                    OnPropertyChanged("DropOffAddressType");
                }
            }
        }

        /// <summary>
        /// The category of pickup address (reservationPI.PickupAddressCategory)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string PickupAddressCategory
        {
            get
            {
                return _pickupAddressCategory;
            }
            set
            {
                if (_pickupAddressCategory != value)
                {
                    _pickupAddressCategory = value;
                    OnPropertyChanged("PickupAddressCategory");
                }
            }
        }

        /// <summary>
        /// The category of dropoff address (reservationPI.DropOffAddressCategory)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string DropOffAddressCategory
        {
            get
            {
                return _dropOffAddressCategory;
            }
            set
            {
                if (_dropOffAddressCategory != value)
                {
                    _dropOffAddressCategory = value;
                    OnPropertyChanged("DropOffAddressCategory");
                }
            }
        }

        /// <summary>
        /// Status of the reservation (reservation.Status)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                // Any string is accepted, including null; no allowed values or status transitions
                // are enforced by this setter.
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }


        /// <summary>
        /// Vehicle Number of driver assigned to this reservation
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string VehicleNumber
        {
            get
            {
                return _vehicleNumber;
            }
            set
            {
                if (_vehicleNumber != value)
                {
                    _vehicleNumber = value;
                    OnPropertyChanged("VehicleNumber");
                }
            }
        }


        /// <summary>
        /// Passenger ID of the reservation (reservation.PassengerID)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int PassengerID
        {
            get
            {
                return _passengerID;
            }
            set
            {
                if (_passengerID != value)
                {
                    _passengerID = value;
                    OnPropertyChanged("PassengerID");
                }
            }
        }

        /// <summary>
        /// Passenger number of the reservation (reservation.PassengerNumber)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int PassengerNumber
        {
            get
            {
                return _passengerNumber;
            }
            set
            {
                if (_passengerNumber != value)
                {
                    _passengerNumber = value;
                    OnPropertyChanged("PassengerNumber");
                }
            }
        }
        /// <summary>
        /// Passenger name of the reservation (reservation.PassengerName)
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string PassengerName
        {
            get
            {
                return _passengerName;
            }
            set
            {
                if (_passengerName != value)
                {
                    _passengerName = value;
                    OnPropertyChanged("PassengerName");
                }
            }
        }

        /// <summary>
        /// ID of the pilot assigned to this reservation
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int ascPilotID
        {
            get
            {
                return _ascPilotID;
            }
            set
            {
                // The property, and so its XML attribute and data member name, is spelled
                // ascPilotID with a lower-case start, and the notification string uses that same
                // spelling.
                if (_ascPilotID != value)
                {
                    _ascPilotID = value;
                    OnPropertyChanged("ascPilotID");
                }
            }
        }

        /// <summary>
        /// Collection of locations
        /// </summary>
        [XmlArrayItem]
        [System.Runtime.Serialization.DataMember]
        public LocationCollection LocationCollection
        {
            get
            {
                return _locationCollection;
            }
            set
            {
                // Collection<T> does not override ==, so this is a reference check. Assigning a
                // new list with identical items notifies, while adding or removing items in the
                // current list never passes through here and raises no notification for this
                // property.
                if (_locationCollection != value)
                {
                    _locationCollection = value;
                    OnPropertyChanged("LocationCollection");
                }
            }

        }
        #endregion
    }


    /// <summary>
    /// A plain Collection&lt;LLReservation&gt; with no checks: duplicates and null entries are
    /// allowed, and order is insertion order. CollectionDataContract makes data-contract
    /// serializers treat it as a list, and XmlRoot with an empty namespace names the root element
    /// when it is serialized on its own.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "LLReservationCollection")]
    public class LLReservationCollection : Collection<LLReservation>
    {
        #region Serialization

        /// <summary>
        /// Hands this list to XmlSerializerDeserializer.GetSerializedXmlString and calls ToString
        /// on what comes back; nothing is caught, so any exception from the helper reaches the
        /// caller.
        /// </summary>
        public System.String ToXmlString() => XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        #endregion
    }
}
