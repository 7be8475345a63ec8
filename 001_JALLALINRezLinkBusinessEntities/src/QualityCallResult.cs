using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Every property maps to an XML attribute, so an instance serializes as one QualityCallResult
    /// element with no child elements.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "QualityCallResult")]
    public class QualityCallResult : BaseBusinessEntity,IHasResID
    {
        private int _qualityCallsResultsID;
        private int _reservationID;
        private string _reservationSecureID;
        private int _workQID;
        private int _loginAssociateID;
        /// <summary>
        /// All string fields except _reservationSecureID and _xmlResults start as empty strings;
        /// those two start as null, and XmlSerializer leaves out attributes whose value is null.
        /// </summary>
        private string _loginAssociateSecureID="";
        private string _actionType=string.Empty;
        private string _spokeTo=string.Empty;
        private string _meetLocation=string.Empty;
        private string _emailedTo=string.Empty;
        private string _textTo=string.Empty;
        private string _xmlResults;
        private string _lastUpdateBy=string.Empty;
        private string _lastUpdatedDateTime=string.Empty;      
        private bool _isDriverChanged;
        private bool _isVehicleInfoChanged;
        /// <summary>
        /// These two flags start true only when a constructor runs. DataContractSerializer does not
        /// run constructors, so a payload without them deserializes them as false.
        /// </summary>
        private bool _isSendDNN = true;
        private bool _isSendVehicleInfo = true;
        private string _driverCallCompleteDateTime = string.Empty;

        /// <summary>
        /// Gets or sets the Quality Call results ID.
        /// </summary>
        /// <value>The Quality Call results ID.</value>
        [DataMember]
        [XmlAttribute]
        public int QualityCallsResultsID
        {
            get { return _qualityCallsResultsID; }
            set
            {
                // Change detection is a plain value comparison; raising the event only on a real
                // change keeps listeners from firing on repeated assignments.
                if (_qualityCallsResultsID != value)
                {
                    _qualityCallsResultsID = value;
                    // The event name is a literal and must match the property name exactly, so
                    // renaming the property means updating this string too.
                    OnPropertyChanged("QualityCallsResultsID");
                }
            }
        }
        /// <summary>
        /// Gets or sets the reservation ID.
        /// </summary>
        /// <value>The reservation ID.</value>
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

        /// <summary>
        /// Gets or sets the reservation secure ID.
        /// </summary>
        /// <value>The reservation secure ID.</value>
        [DataMember]
        [XmlAttribute]
        public string ReservationSecureID
        {
            get { return _reservationSecureID; }
            set
            {
                // Null and empty compare unequal, so switching between them counts as a change and
                // raises the event.
                if (_reservationSecureID != value)
                {
                    _reservationSecureID = value;
                    OnPropertyChanged("ReservationSecureID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the workQ ID.
        /// </summary>
        /// <value>The workQ ID.</value>
        [DataMember]
        [XmlAttribute]
        public int WorkQID
        {
            get { return _workQID; }
            set
            {
                if (_workQID != value)
                {
                    _workQID = value;
                    OnPropertyChanged("WorkQID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the login associate ID.
        /// </summary>
        /// <value>The login associate ID.</value>
        [DataMember]
        [XmlAttribute]
        public int LoginAssociateID
        {
            get { return _loginAssociateID; }
            set
            {
                if (_loginAssociateID != value)
                {
                    _loginAssociateID = value;
                    OnPropertyChanged("LoginAssociateID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the login associate secure ID.
        /// </summary>
        /// <value>The login associate secure ID.</value>
        [DataMember]
        [XmlAttribute]
        public string LoginAssociateSecureID
        {
            get { return _loginAssociateSecureID; }
            set
            {
                if (_loginAssociateSecureID != value)
                {
                    _loginAssociateSecureID = value;
                    OnPropertyChanged("LoginAssociateSecureID");
                }
            }
        }
        /// <summary>
        /// Gets or sets the type of the action.
        /// </summary>
        /// <value>The type of the action.</value>
        [DataMember]
        [XmlAttribute]
        public string ActionType
        {
            get { return _actionType; }
            set
            {
                if (_actionType != value)
                {
                    _actionType = value;
                    OnPropertyChanged("ActionType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the spoke to.
        /// </summary>
        /// <value>The spoke to.</value>
        [DataMember]
        [XmlAttribute]
        public string SpokeTo
        {
            get { return _spokeTo; }
            set
            {
                if (_spokeTo != value)
                {
                    _spokeTo = value;
                    OnPropertyChanged("SpokeTo");
                }
            }
        }

        /// <summary>
        /// Gets or sets the meet location.
        /// </summary>
        /// <value>The meet location.</value>
        [DataMember]
        [XmlAttribute]
        public string MeetLocation
        {
            get { return _meetLocation; }
            set
            {
                if (_meetLocation != value)
                {
                    _meetLocation = value;
                    OnPropertyChanged("MeetLocation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the emailed to.
        /// </summary>
        /// <value>The emailed to.</value>
        [DataMember]
        [XmlAttribute]
        public string EmailedTo
        {
            get { return _emailedTo; }
            set
            {
                if (_emailedTo != value)
                {
                    _emailedTo = value;
                    OnPropertyChanged("EmailedTo");
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to.
        /// </summary>
        /// <value>The text to.</value>
        [DataMember]
        [XmlAttribute]
        public string TextTo
        {
            get { return _textTo; }
            set
            {
                if (_textTo != value)
                {
                    _textTo = value;
                    OnPropertyChanged("TextTo");
                }
            }
        }

        /// <summary>
        /// Gets or sets the XML results.
        /// </summary>
        /// <value>The XML results.</value>
        [DataMember]
        [XmlAttribute]
        public string XmlResults
        {
            get { return _xmlResults; }
            set
            {
                // XML stored in an attribute gets escaped on serialization, so the markup is
                // carried as text, not as child nodes.
                if (_xmlResults != value)
                {
                    _xmlResults = value;
                    OnPropertyChanged("XmlResults");
                }
            }
        }

        /// <summary>
        /// Gets or sets the last update by.
        /// </summary>
        /// <value>The last update by.</value>
        [DataMember]
        [XmlAttribute]
        public string LastUpdatedBy
        {
            // The backing field is named _lastUpdateBy while the property and event use
            // LastUpdatedBy; the event name must follow the property.
            get { return _lastUpdateBy; }
            set
            {
                if (_lastUpdateBy != value)
                {
                    _lastUpdateBy = value;
                    OnPropertyChanged("LastUpdatedBy");
                }
            }
        }
        /// <summary>
        /// Gets or sets the last updated date time.
        /// </summary>
        /// <value>The last updated date time.</value>
        [DataMember]
        [XmlAttribute]
        public string LastUpdatedDateTime
        {
            // Timestamps are kept as strings and never parsed here, so their format is whatever
            // the caller assigns.
            get { return _lastUpdatedDateTime; }
            set
            {
                if (_lastUpdatedDateTime != value)
                {
                    _lastUpdatedDateTime = value;
                    OnPropertyChanged("LastUpdatedDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is driver changed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is driver changed; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        [DataMember]
        public bool IsDriverChanged
        {
            get
            {
                return _isDriverChanged;
            }
            set
            {
                if (_isDriverChanged != value)
                {
                    _isDriverChanged = value;
                    OnPropertyChanged("IsDriverChanged");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is vehicle info changed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is vehicle info changed; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        [DataMember]
        public bool IsVehicleInfoChanged
        {
            get
            {
                return _isVehicleInfoChanged;
            }
            set
            {
                if (_isVehicleInfoChanged != value)
                {
                    _isVehicleInfoChanged = value;
                    OnPropertyChanged("IsVehicleInfoChanged");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is send DNN.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is send DNN; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        [DataMember]
        public bool IsSendDNN
        {
            get
            {
                return _isSendDNN;
            }
            set
            {
                if (_isSendDNN != value)
                {
                    _isSendDNN = value;
                    OnPropertyChanged("IsSendDNN");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is send vehicle info.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is send vehicle info; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        [DataMember]
        public bool IsSendVehicleInfo
        {
            get
            {
                return _isSendVehicleInfo;
            }
            set
            {
                if (_isSendVehicleInfo != value)
                {
                    _isSendVehicleInfo = value;
                    OnPropertyChanged("IsSendVehicleInfo");
                }
            }
        }

        /// <summary>
        /// Gets or sets the driver call complete date time.
        /// </summary>
        /// <value>The driver call complete date time.</value>
        [DataMember]
        [XmlAttribute]
        public string DriverCallCompleteDateTime
        {
            get { return _driverCallCompleteDateTime; }
            set
            {
                // Like LastUpdatedDateTime, this is an unparsed string that starts empty rather
                // than null.
                if (_driverCallCompleteDateTime != value)
                {
                    _driverCallCompleteDateTime = value;
                    OnPropertyChanged("DriverCallCompleteDateTime");
                }
            }
        }
    }
}
