/*
 * Carries one reservation row of a meeting manifest. It combines reservation identity, billing,
 * pickup and flight details with an optional list of additional passengers, in a shape that both
 * the XML serializer and the data-contract serializer can write. All scalar values map to XML
 * attributes, and the passenger list is the only member written as a nested element. Every setter
 * stores a value only when it differs from the current one, then calls the inherited
 * OnPropertyChanged with the property name. MeetingManifestReservationCollection groups these rows
 * and turns the list into an XML string.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Implementation class for MeetingManifestReservation
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "MeetingManifestReservation")]
    public class MeetingManifestReservation : BaseBusinessEntity
    {
        #region Private Members
        /// <summary>
        /// These string fields start as empty strings, so a fresh instance writes them as empty
        /// attributes instead of omitting them. A data-contract deserializer does not run these
        /// initializers, so members absent from its input stay null rather than empty.
        /// </summary>
        private String _reservationNumber = String.Empty;
        private String _billingType = String.Empty;
        private String _creditCard1Type = String.Empty;
        private String _nameBoard = string.Empty;
        private String _arrivalOrDeparture = string.Empty;
        private String _airlineCode = string.Empty;
        private String _errorDescription = string.Empty;
        /// <summary>
        /// Integer IDs default to 0, the same value any deserializer leaves when the member is
        /// missing, so a stored 0 cannot be told apart from an absent value.
        /// </summary>
        private int _resBase = 0;
        private int _resLeg = 0;
        private int _ascAccountID = 0;
        private int _ascBookingAgentID = 0;
        private int _ascBillingAgentID = 0;
        private int _ascPaxID = 0;
        private int _ascCreditCard1ID = 0;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue. The XML serializer still writes that value
        /// as an attribute, so an unset pickup or flight time appears in the output as the minimum
        /// date.
        /// </summary>
        private DateTime _pickupDateTime;
        private Int32 _numberOfPassengers = 0;
        private Int32 _vehicleID = 0;
        private int _addressMeetLocationID = 0;
        private int _pickkupLocationID = 0;
        private int _dropoffLocationID = 0;
        private DateTime _flightTime;
        /// <summary>
        /// Unlike the strings above, these three have no initializer. They stay null until set, and
        /// the XML serializer leaves their attributes out.
        /// </summary>
        private string _tailNumber;
        private string _flightNo;
        private string _rowNos;
        /// <summary>
        /// Null until a caller assigns a collection. Nothing here creates one, so code reading
        /// AdditionalPassengerCollection must handle null.
        /// </summary>
        private AdditionalPassengerCollection _additionalPassengerCollection = null;
        #endregion

        #region Public Properties

        #region Primary Properties
        [XmlAttribute]
        [DataMember]
        public int ResBase
        {

            get { return _resBase; }
            set
            {
                // When the value is unchanged, the guard skips both the store and the
                // notification. Every scalar setter below follows the same pattern.
                if (_resBase != value)
                {
                    _resBase = value;
                    this.OnPropertyChanged("ResBase");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int ResLeg
        {

            get { return _resLeg; }
            set
            {
                if (_resLeg != value)
                {
                    _resLeg = value;
                    this.OnPropertyChanged("ResLeg");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public String ReservationNumber
        {
            get { return _reservationNumber; }
            set
            {
                if (_reservationNumber != value)
                {
                    _reservationNumber = value;
                    this.OnPropertyChanged("ReservationNumber");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int AscAccountID
        {
            get { return _ascAccountID; }
            set
            {
                if (_ascAccountID != value)
                {
                    _ascAccountID = value;
                    this.OnPropertyChanged("AscAccountID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int AscBookingAgentID
        {
            get { return _ascBookingAgentID; }
            set
            {
                if (_ascBookingAgentID != value)
                {
                    _ascBookingAgentID = value;
                    this.OnPropertyChanged("AscBookingAgentID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int AscBillingAgentID
        {
            get { return _ascBillingAgentID; }
            set
            {
                if (_ascBillingAgentID != value)
                {
                    _ascBillingAgentID = value;
                    this.OnPropertyChanged("AscBillingAgentID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int AscPaxID
        {
            get { return _ascPaxID; }
            set
            {
                if (_ascPaxID != value)
                {
                    _ascPaxID = value;
                    this.OnPropertyChanged("AscPaxID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public String BillingType
        {
            get { return _billingType; }
            set
            {
                if (_billingType != value)
                {
                    _billingType = value;
                    this.OnPropertyChanged("BillingType");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int AscCreditCard1ID
        {
            get { return _ascCreditCard1ID; }
            set
            {
                if (_ascCreditCard1ID != value)
                {
                    _ascCreditCard1ID = value;
                    this.OnPropertyChanged("AscCreditCard1ID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public String CreditCard1Type
        {
            get { return _creditCard1Type; }
            set
            {
                if (_creditCard1Type != value)
                {
                    _creditCard1Type = value;
                    this.OnPropertyChanged("CreditCard1Type");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public DateTime PickupDateTime
        {
            get { return _pickupDateTime; }
            set
            {
                // DateTime inequality compares ticks only and ignores Kind. Replacing a local time
                // with a UTC time of the same ticks therefore counts as no change, and the stored
                // Kind stays as it was.
                if (_pickupDateTime != value)
                {
                    _pickupDateTime = value;
                    this.OnPropertyChanged("PickupDateTime");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public Int32 NumberOfPassengers
        {
            get { return _numberOfPassengers; }
            set
            {
                if (_numberOfPassengers != value)
                {
                    _numberOfPassengers = value;
                    this.OnPropertyChanged("NumberOfPassengers");
                }
            }
        }

        /// <summary>
        /// Written to XML as Nameboard with a lowercase b, while the data-contract member keeps the
        /// name NameBoard.
        /// </summary>
        [XmlAttribute(AttributeName = "Nameboard")]
        [DataMember]
        public String NameBoard
        {
            get { return _nameBoard; }
            set
            {
                if (_nameBoard != value)
                {
                    _nameBoard = value;
                    this.OnPropertyChanged("NameBoard");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public Int32 VehicleID
        {
            get { return _vehicleID; }
            set
            {
                if (_vehicleID != value)
                {
                    _vehicleID = value;
                    this.OnPropertyChanged("VehicleID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int AddressMeetLocationID
        {
            get { return _addressMeetLocationID; }
            set
            {
                if (_addressMeetLocationID != value)
                {
                    _addressMeetLocationID = value;
                    this.OnPropertyChanged("AddressMeetLocationID");
                }
            }
        }

        /// <summary>
        /// The property, its notification and its XML attribute all use the spelling
        /// PickkupLocationID, so anything reading the output must use that spelling.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int PickkupLocationID
        {
            get { return _pickkupLocationID; }
            set
            {
                if (_pickkupLocationID != value)
                {
                    _pickkupLocationID = value;
                    this.OnPropertyChanged("PickkupLocationID");
                }
            }
        }

        /// <summary>
        /// The XML attribute and the notification use DropOffLocationID with a capital O, while the
        /// backing field is spelled _dropoffLocationID.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int DropOffLocationID
        {
            get { return _dropoffLocationID; }
            set
            {
                if (_dropoffLocationID != value)
                {
                    _dropoffLocationID = value;
                    this.OnPropertyChanged("DropOffLocationID");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public String ArrivalOrDeparture
        {
            get { return _arrivalOrDeparture; }
            set
            {
                if (_arrivalOrDeparture != value)
                {
                    _arrivalOrDeparture = value;
                    this.OnPropertyChanged("ArrivalOrDeparture");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public String AirlineCode
        {
            get { return _airlineCode; }
            set
            {
                if (_airlineCode != value)
                {
                    _airlineCode = value;
                    this.OnPropertyChanged("AirlineCode");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public DateTime FlightTime
        {
            get { return _flightTime; }
            set
            {
                if (_flightTime != value)
                {
                    _flightTime = value;
                    this.OnPropertyChanged("FlightTime");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public String TailNumber
        {
            get { return _tailNumber; }
            set
            {
                if (_tailNumber != value)
                {
                    _tailNumber = value;
                    this.OnPropertyChanged("TailNumber");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public String FlightNo
        {
            get { return _flightNo; }
            set
            {
                if (_flightNo != value)
                {
                    _flightNo = value;
                    this.OnPropertyChanged("FlightNo");
                }
            }
        }

        /// <summary>
        /// Defaults to an empty string, so a fresh instance writes ErrorDescription="" rather than
        /// omitting the attribute.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public String ErrorDescription
        {
            get { return _errorDescription; }
            set
            {
                if (_errorDescription != value)
                {
                    _errorDescription = value;
                    this.OnPropertyChanged("ErrorDescription");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public String RowNos
        {
            get { return _rowNos; }
            set
            {
                if (_rowNos != value)
                {
                    _rowNos = value;
                    this.OnPropertyChanged("RowNos");
                }
            }
        }

        /// <summary>
        /// XmlArrayItem makes the XML serializer write this property as a child element with each
        /// passenger nested inside it, instead of as an attribute like the other members.
        /// </summary>
        [DataMember]
        [XmlArrayItem]
        public AdditionalPassengerCollection AdditionalPassengerCollection
        {
            get { return _additionalPassengerCollection; }
            set
            {
                // ReferenceEquals compares identity, not contents. Assigning a new collection
                // holding the same passengers raises a notification, while adding to or removing
                // from the current collection in place raises none from this setter.
                if (!ReferenceEquals(_additionalPassengerCollection, value))
                {
                    _additionalPassengerCollection = value;
                    this.OnPropertyChanged("AdditionalPassengerCollection");
                }
            }
        }
        #endregion

        #region Secondary Properties

        #endregion

        #endregion

    }
}
