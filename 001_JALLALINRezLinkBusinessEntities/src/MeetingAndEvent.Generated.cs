/*
 * Describes one meeting or event as a change-notifying entity: identifiers, billing and credit
 * card references, user label pairs, start and end dates, location, online permission flags and
 * several instruction texts. Every setter compares the new value with its backing field and calls
 * the inherited OnPropertyChanged only on a difference. The properties are marked for both
 * XmlSerializer, as attributes of a MeetingAndEvent element, and DataContractSerializer. Field
 * initializers make most strings start empty and the two online flags start true.
 * MeetingAndEventCollection gathers instances and serializes itself to XML text through
 * XmlSerializerDeserializer.
 */
using JALLALIN.RezLink.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The root element name is tied to the class name through nameof, so a rename changes the XML
    /// that readers and writers must agree on.
    /// </summary>
    [Serializable()]
    [DataContract()]
    [XmlRoot(ElementName = nameof(MeetingAndEvent))]
    public class MeetingAndEvent : BaseBusinessEntity
    {
        [DataMember()]
        [XmlAttribute()]
        public int MeetingEventID
        {
            get { return _meetingEventID; }
            set
            {
                // Integer IDs default to 0 and notify only when they change, so setting 0 on a
                // fresh instance is silent.
                if (_meetingEventID != value)
                {
                    _meetingEventID = value;
                    OnPropertyChanged(nameof(MeetingEventID));
                }
            }
        }

        /// <summary>
        /// The credit card ID, CreditCardChargeType and BillingType are set independently; this
        /// class keeps no rule linking them.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public int AscCreditCard1ID
        {
            get { return _ascCreditCard1ID; }
            set
            {
                if (_ascCreditCard1ID != value)
                {
                    _ascCreditCard1ID = value;
                    OnPropertyChanged(nameof(AscCreditCard1ID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string CreditCardChargeType
        {
            get { return _creditCardChargeType; }
            set
            {
                // String != is an ordinal value check: "A" and "a" differ and notify, and null
                // differs from the initial empty string.
                if (_creditCardChargeType != value)
                {
                    _creditCardChargeType = value;
                    OnPropertyChanged(nameof(CreditCardChargeType));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string MeetingAndEventDesc
        {
            get { return _meetingAndEventDesc; }
            set
            {
                if (_meetingAndEventDesc != value)
                {
                    _meetingAndEventDesc = value;
                    OnPropertyChanged(nameof(MeetingAndEventDesc));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public bool NoCustomerConfirmations
        {
            get { return _noCustomerConfirmations; }
            set
            {
                // A bool notifies only when it actually flips; writing the same value twice raises
                // one notification at most.
                if (_noCustomerConfirmations != value)
                {
                    _noCustomerConfirmations = value;
                    OnPropertyChanged(nameof(NoCustomerConfirmations));
                }
            }
        }

        /// <summary>
        /// Starts true, unlike NoCustomerConfirmations, which starts false, so a new instance
        /// allows online additions unless this is turned off.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public bool AllowOnLineAdditions
        {
            get { return _allowOnLineAdditions; }
            set
            {
                if (_allowOnLineAdditions != value)
                {
                    _allowOnLineAdditions = value;
                    OnPropertyChanged(nameof(AllowOnLineAdditions));
                }
            }
        }

        /// <summary>
        /// Also starts true through its field initializer.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public bool AllowOnLineCancellations
        {
            get { return _allowOnLineCancellations; }
            set
            {
                if (_allowOnLineCancellations != value)
                {
                    _allowOnLineCancellations = value;
                    OnPropertyChanged(nameof(AllowOnLineCancellations));
                }
            }
        }

        /// <summary>
        /// Takes any int, with 0 as its default; the setter applies no range check.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public int MinCancelHoursOverride
        {
            get { return _minCancelHoursOverride; }
            set
            {
                if (_minCancelHoursOverride != value)
                {
                    _minCancelHoursOverride = value;
                    OnPropertyChanged(nameof(MinCancelHoursOverride));
                }
            }
        }

        /// <summary>
        /// Each label and its value are stored separately, so a label can be set without a value
        /// and the reverse. Only the paired names connect them.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public string UserLabel1
        {
            get { return _userLabel1; }
            set
            {
                if (_userLabel1 != value)
                {
                    _userLabel1 = value;
                    OnPropertyChanged(nameof(UserLabel1));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string UserLabel1Value
        {
            get { return _userLabel1Value; }
            set
            {
                if (_userLabel1Value != value)
                {
                    _userLabel1Value = value;
                    OnPropertyChanged(nameof(UserLabel1Value));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string UserLabel2
        {
            get { return _userLabel2; }
            set
            {
                if (_userLabel2 != value)
                {
                    _userLabel2 = value;
                    OnPropertyChanged(nameof(UserLabel2));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string UserLabel2Value
        {
            get { return _userLabel2Value; }
            set
            {
                if (_userLabel2Value != value)
                {
                    _userLabel2Value = value;
                    OnPropertyChanged(nameof(UserLabel2Value));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string UserLabel3
        {
            get { return _userLabel3; }
            set
            {
                if (_userLabel3 != value)
                {
                    _userLabel3 = value;
                    OnPropertyChanged(nameof(UserLabel3));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string UserLabel3Value
        {
            get { return _userLabel3Value; }
            set
            {
                if (_userLabel3Value != value)
                {
                    _userLabel3Value = value;
                    OnPropertyChanged(nameof(UserLabel3Value));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public int PriceCodeID
        {
            get { return _priceCodeID; }
            set
            {
                if (_priceCodeID != value)
                {
                    _priceCodeID = value;
                    OnPropertyChanged(nameof(PriceCodeID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public int AscBillingAgentID
        {
            get { return _ascBillingAgentID; }
            set
            {
                if (_ascBillingAgentID != value)
                {
                    _ascBillingAgentID = value;
                    OnPropertyChanged(nameof(AscBillingAgentID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string BillingType
        {
            get { return _billingType; }
            set
            {
                if (_billingType != value)
                {
                    _billingType = value;
                    OnPropertyChanged(nameof(BillingType));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                // DateTime != compares Ticks only and ignores Kind, so assigning the same clock
                // time as Utc instead of Local raises no notification and leaves the stored Kind
                // unchanged.
                if (_startDate != value)
                {
                    _startDate = value;
                    OnPropertyChanged(nameof(StartDate));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                // No check ties EndDate to StartDate: an end before the start, or both left at
                // DateTime.MinValue, is accepted.
                if (_endDate != value)
                {
                    _endDate = value;
                    OnPropertyChanged(nameof(EndDate));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string City
        {
            get { return _city; }
            set
            {
                // City and State are free text with no validation, and are unrelated to AirportID
                // in this class.
                if (_city != value)
                {
                    _city = value;
                    OnPropertyChanged(nameof(City));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged(nameof(State));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public int AirportID
        {
            get { return _airportID; }
            set
            {
                if (_airportID != value)
                {
                    _airportID = value;
                    OnPropertyChanged(nameof(AirportID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string ClientSideInstructions
        {
            get { return _clientSideInstructions; }
            set
            {
                // The instruction strings start empty and accept any text, including null, which
                // XmlSerializer then leaves out of the output.
                if (_clientSideInstructions != value)
                {
                    _clientSideInstructions = value;
                    OnPropertyChanged(nameof(ClientSideInstructions));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string VendorSideInstructions
        {
            get { return _vendorSideInstructions; }
            set
            {
                if (_vendorSideInstructions != value)
                {
                    _vendorSideInstructions = value;
                    OnPropertyChanged(nameof(VendorSideInstructions));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string BillingInstructions
        {
            get { return _billingInstructions; }
            set
            {
                if (_billingInstructions != value)
                {
                    _billingInstructions = value;
                    OnPropertyChanged(nameof(BillingInstructions));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string MeetingInstructions
        {
            get { return _meetingInstructions; }
            set
            {
                if (_meetingInstructions != value)
                {
                    _meetingInstructions = value;
                    OnPropertyChanged(nameof(MeetingInstructions));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string OperationInstructions
        {
            get { return _operationInstructions; }
            set
            {
                if (_operationInstructions != value)
                {
                    _operationInstructions = value;
                    OnPropertyChanged(nameof(OperationInstructions));
                }
            }
        }


        #region " Private members "
        /// <summary>
        /// Initializing strings to empty means XmlSerializer writes empty attributes for unset text
        /// instead of omitting them. DataContractSerializer builds objects without running these
        /// initializers, so text missing from its input comes back null instead.
        /// </summary>
        private string _meetingAndEventDesc = string.Empty;
        private string _userLabel1 = string.Empty;
        private string _userLabel1Value = string.Empty;
        private string _userLabel2 = string.Empty;
        private string _userLabel2Value = string.Empty;
        private string _userLabel3 = string.Empty;
        private string _userLabel3Value = string.Empty;
        private string _billingType = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _clientSideInstructions = string.Empty;
        private string _vendorSideInstructions = string.Empty;
        private string _billingInstructions = string.Empty;
        private string _meetingInstructions = string.Empty;
        private string _operationInstructions = string.Empty;
        private string _creditCardChargeType = string.Empty;
        /// <summary>
        /// These two defaults of true hold for new instances and for XmlSerializer, which runs the
        /// constructor. After DataContractSerializer reads input without these members they are
        /// false, because field initializers are skipped there.
        /// </summary>
        private bool _allowOnLineAdditions = true;
        private bool _allowOnLineCancellations = true;

        private int _meetingEventID;
        private int _priceCodeID;
        private int _ascBillingAgentID;
        /// <summary>
        /// Unset dates remain DateTime.MinValue and are serialized as that value.
        /// </summary>
        private DateTime _startDate;
        private DateTime _endDate;
        private int _airportID;
        private int _ascCreditCard1ID;
        private bool _noCustomerConfirmations;
        private int _minCancelHoursOverride;
        #endregion



    } // End of Class definition


    #region " Collection Class "


    /// <summary>
    /// Adds only ToXmlString to Collection&lt;MeetingAndEvent&gt;, with its own root element name
    /// and data-contract marking.
    /// </summary>
    [Serializable()]
    [CollectionDataContract()]
    [XmlRoot(ElementName = nameof(MeetingAndEventCollection))]
    public class MeetingAndEventCollection : Collection<MeetingAndEvent>
    {
        /// <summary>
        /// Sends the entire list, including any null or repeated items, to the serializer in one
        /// call.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    } //  End of Collection class 

    #endregion

} // End of namespace 
