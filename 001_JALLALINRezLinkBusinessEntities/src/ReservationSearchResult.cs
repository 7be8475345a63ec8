/*
 * Holds one row of a reservation search as a flat set of properties that XmlSerializer,
 * DataContractSerializer and runtime serialization can all carry. Every property follows one
 * pattern: a private backing field, a getter that returns it, and a setter that stores a new value
 * and calls the inherited OnPropertyChanged with the property's own name only when that value
 * differs from the stored one. No member reads or derives from another, so properties can be set
 * in any order, and none validates, trims or converts what it receives. Some string fields start
 * as string.Empty, QCI starts as "999", and the rest start as null. That starting value decides
 * how an untouched instance serializes and whether a first assignment counts as a change.
 */
using System;

using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities {
    /// <summary>
    /// Runtime formatters honoring [Serializable] copy the private fields by field name. Because
    /// [DataContract] is present, DataContractSerializer writes only members marked [DataMember],
    /// named by property. Renaming a backing field changes the runtime stream but not the contract,
    /// and renaming a property does the reverse for the contract and XML names.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "ReservationSearchResult")]
    public class ReservationSearchResult : BaseBusinessEntity {
        /// <summary>
        /// Starts at 0 and has no range check, so negative or zero IDs are stored exactly as given.
        /// Assigning 0 to a fresh instance raises no notification because the setter sees no
        /// change.
        /// </summary>
        private int _reservationID;
        [XmlAttribute]
        [DataMember]
        public int ReservationID {
            get { return this._reservationID; }
            set {
                // This guard keeps repeated assignments silent: setting ReservationID to 42 twice
                // calls OnPropertyChanged only once. The same guard means XmlSerializer and
                // DataContractSerializer, which both deserialize through these setters, trigger
                // OnPropertyChanged only for incoming values that differ from the field's starting
                // value.
                if (this._reservationID != value) {
                    // The field is written before OnPropertyChanged runs, so anything that reads
                    // this object during that call already sees the new value.
                    this._reservationID = value;
                    // The name is plain text that must match the property name exactly. Renaming
                    // the property does not update this string, so every setter's string has to be
                    // changed by hand alongside it.
                    OnPropertyChanged("ReservationID");
                }
            }
        }
        /// <summary>
        /// This int is independent of the BookingAgent string further down. Setting one never
        /// updates the other, and nothing checks that they agree.
        /// </summary>
        private int _bookingAgentID;
        [XmlAttribute]
        [DataMember]
        public int BookingAgentID {
            get { return this._bookingAgentID; }
            set {
                if (this._bookingAgentID != value) {
                    this._bookingAgentID = value;
                    OnPropertyChanged("BookingAgentID");
                }
            }
        }
        /// <summary>
        /// Like the other int IDs, this starts at 0 and accepts any value without a check.
        /// </summary>
        private int _paxID;
        [XmlAttribute]
        [DataMember]
        public int PaxID {
            get { return this._paxID; }
            set {
                if (this._paxID != value) {
                    this._paxID = value;
                    OnPropertyChanged("PaxID");
                }
            }
        }
        /// <summary>
        /// Starts as string.Empty rather than null, so XmlSerializer writes SecureID="" for an
        /// untouched instance, and assigning null later counts as a change and notifies.
        /// DataContractSerializer creates objects without running field initializers, so if
        /// SecureID is absent from incoming data it stays null, not empty. That holds for every
        /// initialized field in this class.
        /// </summary>
        private string _secureID = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string SecureID {
            get { return this._secureID; }
            set {
                if (this._secureID != value) {
                    this._secureID = value;
                    OnPropertyChanged("SecureID");
                }
            }
        }
        /// <summary>
        /// Starts null, so XmlSerializer omits the ReservationNumber attribute until a value is
        /// set. The != comparison on strings is ordinal and case-sensitive, so changing only the
        /// letter case, such as "ab1" to "AB1", counts as a change and notifies.
        /// </summary>
        private string _reservationNumber;
        [XmlAttribute]
        [DataMember]
        public string ReservationNumber {
            get { return this._reservationNumber; }
            set {
                if (this._reservationNumber != value) {
                    this._reservationNumber = value;
                    OnPropertyChanged("ReservationNumber");
                }
            }
        }
        /// <summary>
        /// The field name differs from the property name. XML attribute and data member names come
        /// from AccountType, while the [Serializable] field stream records _acountType, so renaming
        /// either side affects a different serialized form.
        /// </summary>
        private string _acountType = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string AccountType {
            get { return this._acountType; }
            set {
                if (this._acountType != value) {
                    this._acountType = value;
                    OnPropertyChanged("AccountType");
                }
            }
        }
        /// <summary>
        /// Held as free text with no check against a fixed set of values. Any string, including
        /// null, is stored and compared character by character.
        /// </summary>
        private string _priority = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string Priority {
            get { return this._priority; }
            set {
                if (this._priority != value) {
                    this._priority = value;
                    OnPropertyChanged("Priority");

                }
            }
        }

        /// <summary>
        /// Pickup time is held three ways: this string, PickupDateTimeCST and the DateTime
        /// PickupDate. Nothing here keeps them consistent, and the two strings are stored exactly
        /// as received with no parsing, so a malformed value is accepted.
        /// </summary>
        private string _pickupDateTime;
        [XmlAttribute]
        [DataMember]
        public string PickupDateTime {
            get { return this._pickupDateTime; }
            set {
                if (this._pickupDateTime != value) {
                    this._pickupDateTime = value;
                    OnPropertyChanged("PickupDateTime");
                }
            }
        }

        /// <summary>
        /// Set independently of PickupDateTime. No conversion between the two happens in this
        /// class, so each must be assigned by whatever fills the result.
        /// </summary>
        private string _pickupDateTimeCST;
        [XmlAttribute]
        [DataMember]
        public string PickupDateTimeCST {
            get { return this._pickupDateTimeCST; }
            set {
                if (this._pickupDateTimeCST != value) {
                    this._pickupDateTimeCST = value;
                    OnPropertyChanged("PickupDateTimeCST");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind. Assigning the same instant with
        /// a different Kind therefore does not notify and leaves the old Kind stored. Until set,
        /// the value is DateTime.MinValue, and XmlSerializer still writes that as an attribute
        /// because value types are never omitted.
        /// </summary>
        private DateTime _pickupDate;
        [XmlAttribute]
        [DataMember]
        public DateTime PickupDate {
            get { return this._pickupDate; }
            set {
                if (this._pickupDate != value) {
                    this._pickupDate = value;
                    OnPropertyChanged("PickupDate");
                }
            }
        }

        /// <summary>
        /// Starts null, so the attribute is absent from XmlSerializer output until assigned. This
        /// and the next several strings follow that rule, unlike the fields initialized to
        /// string.Empty.
        /// </summary>
        private string _associateName;
        [XmlAttribute]
        [DataMember]
        public string AssociateName {
            get { return this._associateName; }
            set {
                if (this._associateName != value) {
                    this._associateName = value;
                    OnPropertyChanged("AssociateName");
                }
            }
        }
        private string _customerReferenceNo;
        [XmlAttribute]
        [DataMember]
        public string CustomerReferenceNo {
            get { return this._customerReferenceNo; }
            set {
                if (this._customerReferenceNo != value) {
                    this._customerReferenceNo = value;
                    OnPropertyChanged("CustomerReferenceNo");
                }
            }
        }
        /// <summary>
        /// The location summaries are plain strings with no link to PickupCity, AirportCode or the
        /// address fields below. Updating one leaves the others unchanged.
        /// </summary>
        private string _pickupLocationSummary;
        [XmlAttribute]
        [DataMember]
        public string PickupLocationSummary {
            get { return this._pickupLocationSummary; }
            set {
                if (this._pickupLocationSummary != value) {
                    this._pickupLocationSummary = value;
                    OnPropertyChanged("PickupLocationSummary");
                }
            }
        }
        private string _dropOffLocationSummary;
        [XmlAttribute]
        [DataMember]
        public string DropOffLocationSummary {
            get { return this._dropOffLocationSummary; }
            set {
                if (this._dropOffLocationSummary != value) {
                    this._dropOffLocationSummary = value;
                    OnPropertyChanged("DropOffLocationSummary");
                }
            }
        }
        /// <summary>
        /// Status and UpComingResStatus are separate strings. Neither is derived from the other,
        /// and the setter accepts any text.
        /// </summary>
        private string _status;
        [XmlAttribute]
        [DataMember]
        public string Status {
            get { return this._status; }
            set {
                if (this._status != value) {
                    this._status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        private string _entryType;
        [XmlAttribute]
        [DataMember]
        public string EntryType {
            get { return this._entryType; }
            set {
                if (this._entryType != value) {
                    this._entryType = value;
                    OnPropertyChanged("EntryType");
                }
            }
        }
        /// <summary>
        /// Starts as string.Empty, so an unlocked-looking instance serializes LockedBy="". Null and
        /// empty are distinct here: switching between them notifies even though both are blank.
        /// </summary>
        private string _lockedBy = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string LockedBy {
            get { return this._lockedBy; }
            set {
                if (this._lockedBy != value) {
                    this._lockedBy = value;
                    OnPropertyChanged("LockedBy");
                }
            }
        }

        /// <summary>
        /// AccountID and the Account string are stored independently. Setting the ID does not fill
        /// in the name, and nothing checks that they match.
        /// </summary>
        private int _accountID;
        [XmlAttribute]
        [DataMember]
        public int AccountID {
            get { return this._accountID; }
            set {
                if (this._accountID != value) {
                    this._accountID = value;
                    OnPropertyChanged("AccountID");
                }
            }
        }
        private string _account = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string Account {
            get { return this._account; }
            set {
                if (this._account != value) {
                    this._account = value;
                    OnPropertyChanged("Account");
                }
            }
        }
        /// <summary>
        /// Passenger, AdditionalPassengers and NumberOfPassengers are not derived from one another.
        /// No count is computed from these strings, and no string is split or validated.
        /// </summary>
        private string _passenger = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string Passenger {
            get { return this._passenger; }
            set {
                if (this._passenger != value) {
                    this._passenger = value;
                    OnPropertyChanged("Passenger");
                }
            }
        }
        private string _additionalPassengers = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string AdditionalPassengers {
            get { return this._additionalPassengers; }
            set {
                if (this._additionalPassengers != value) {
                    this._additionalPassengers = value;
                    OnPropertyChanged("AdditionalPassengers");
                }
            }
        }
        /// <summary>
        /// Starts as string.Empty. The vendor-related values further down, such as VendorType,
        /// IDriveVendor, IntegratedVendor and NonFleetLinkVendor, are set separately and never read
        /// this.
        /// </summary>
        private string _vendorName = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string VendorName {
            get { return this._vendorName; }
            set {
                if (this._vendorName != value) {
                    this._vendorName = value;
                    OnPropertyChanged("VendorName");
                }
            }
        }
        /// <summary>
        /// The three greeter strings all start as string.Empty, so they serialize as empty
        /// attributes rather than being omitted when unset. The phone number is stored as given,
        /// with no format check.
        /// </summary>
        private string _greeterName = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string GreeterName {
            get { return this._greeterName; }
            set {
                if (this._greeterName != value) {
                    this._greeterName = value;
                    OnPropertyChanged("GreeterName");
                }
            }
        }
        private string _greeterPhoneNumber = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string GreeterPhoneNumber {
            get { return this._greeterPhoneNumber; }
            set {
                if (this._greeterPhoneNumber != value) {
                    this._greeterPhoneNumber = value;
                    OnPropertyChanged("GreeterPhoneNumber");
                }
            }
        }

        private string _greeterContactName = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string GreeterContactName {
            get { return this._greeterContactName; }
            set {
                if (this._greeterContactName != value) {
                    this._greeterContactName = value;
                    OnPropertyChanged("GreeterContactName");
                }
            }
        }
        /// <summary>
        /// Unlike the other fields, this one starts with non-empty text, so XmlSerializer writes
        /// QCI="999" for an untouched instance, and assigning "999" never notifies.
        /// DataContractSerializer skips field initializers, so a payload without QCI leaves it null
        /// rather than "999".
        /// </summary>
        private string _qCI = "999";
        [XmlAttribute]
        [DataMember]
        public string QCI {
            get { return this._qCI; }
            set {
                if (this._qCI != value) {
                    this._qCI = value;
                    OnPropertyChanged("QCI");
                }
            }
        }
        private string _vehicleType = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string VehicleType {
            get { return this._vehicleType; }
            set {
                if (this._vehicleType != value) {
                    this._vehicleType = value;
                    OnPropertyChanged("VehicleType");
                }
            }
        }
        private string _createdBy = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string CreatedBy {
            get { return this._createdBy; }
            set {
                if (this._createdBy != value) {
                    this._createdBy = value;
                    OnPropertyChanged("CreatedBy");
                }
            }
        }

        /// <summary>
        /// Decimal equality ignores scale. Changing CustomerTotal from 10.0m to 10.00m is seen as
        /// no change, so the setter neither stores 10.00m nor notifies, and later output still
        /// shows 10.0.
        /// </summary>
        private decimal _customerTotal;
        [XmlAttribute]
        [DataMember]
        public decimal CustomerTotal {
            get { return this._customerTotal; }
            set {
                if (this._customerTotal != value) {
                    this._customerTotal = value;
                    OnPropertyChanged("CustomerTotal");
                }
            }
        }
        /// <summary>
        /// No total is computed from another. CustomerTotal, VendorTotal and GreeterTotal are set
        /// independently, and nothing checks their sum or sign.
        /// </summary>
        private decimal _vendorTotal;
        [XmlAttribute]
        [DataMember]
        public decimal VendorTotal {
            get { return this._vendorTotal; }
            set {
                if (this._vendorTotal != value) {
                    this._vendorTotal = value;
                    OnPropertyChanged("VendorTotal");
                }
            }
        }
        private decimal _greeterTotal;
        [XmlAttribute]
        [DataMember]
        public decimal GreeterTotal {
            get { return this._greeterTotal; }
            set {
                if (this._greeterTotal != value) {
                    this._greeterTotal = value;
                    OnPropertyChanged("GreeterTotal");
                }
            }
        }
        /// <summary>
        /// Starts as string.Empty and is stored as given, with no format check.
        /// </summary>
        private string _tailNumber = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string TailNumber {
            get { return this._tailNumber; }
            set {
                if (this._tailNumber != value) {
                    this._tailNumber = value;
                    OnPropertyChanged("TailNumber");
                }
            }
        }

        /// <summary>
        /// Float comparison treats NaN as unequal to itself. Assigning float.NaN therefore passes
        /// the guard and notifies on every assignment, even when NaN is already stored. Values from
        /// a double are rounded to float before the comparison, so two doubles that round alike
        /// count as no change.
        /// </summary>
        private float _duration;
        [XmlAttribute]
        [DataMember]
        public float Duration {
            get { return this._duration; }
            set {
                if (this._duration != value) {
                    this._duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }
        private string _team = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string Team {
            get { return this._team; }
            set {
                if (this._team != value) {
                    this._team = value;
                    OnPropertyChanged("Team");
                }
            }
        }

        /// <summary>
        /// Starts as string.Empty and is not tied to CustomerTotal or any other value in this
        /// class.
        /// </summary>
        private string _priceLevel = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string PriceLevel {
            get { return this._priceLevel; }
            set {
                if (this._priceLevel != value) {
                    this._priceLevel = value;
                    OnPropertyChanged("PriceLevel");
                }
            }
        }
        /// <summary>
        /// The confirmation and logistics times that follow are strings, not DateTime. They are
        /// stored verbatim, any format passes, and two texts for the same instant in different
        /// formats count as a change.
        /// </summary>
        private string _initCustConfDateTime;
        [XmlAttribute]
        [DataMember]
        public string InitCustConfDateTime {
            get { return this._initCustConfDateTime; }
            set {
                if (this._initCustConfDateTime != value) {
                    this._initCustConfDateTime = value;
                    OnPropertyChanged("InitCustConfDateTime");
                }
            }
        }

        private string _dropOffFlightTime;
        [XmlAttribute]
        [DataMember]
        public string DropOffFlightTime {
            get { return this._dropOffFlightTime; }
            set {
                if (this._dropOffFlightTime != value) {
                    this._dropOffFlightTime = value;
                    OnPropertyChanged("DropOffFlightTime");
                }
            }
        }

        private string _initVendorConfDateTime;
        [XmlAttribute]
        [DataMember]
        public string InitVendorConfDateTime {
            get { return this._initVendorConfDateTime; }
            set {
                if (this._initVendorConfDateTime != value) {
                    this._initVendorConfDateTime = value;
                    OnPropertyChanged("InitVendorConfDateTime");
                }
            }
        }
        /// <summary>
        /// Starts null like the other time strings, so it is omitted from XML output until set.
        /// </summary>
        private string _readyForLogisticsTime;
        [XmlAttribute]
        [DataMember]
        public string ReadyForLogisticsTime {
            get { return this._readyForLogisticsTime; }
            set {
                if (this._readyForLogisticsTime != value) {
                    this._readyForLogisticsTime = value;
                    OnPropertyChanged("ReadyForLogisticsTime");
                }
            }
        }

        /// <summary>
        /// MarketName, MarketTier and the three RegionLevel strings are independent. No hierarchy
        /// between the levels is enforced, so a lower level can be set while a higher one is empty.
        /// </summary>
        private string _marketName = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string MarketName {
            get { return this._marketName; }
            set {
                if (this._marketName != value) {
                    this._marketName = value;
                    OnPropertyChanged("MarketName");
                }
            }
        }
        private string _regionLevel1 = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string RegionLevel1 {
            get { return this._regionLevel1; }
            set {
                if (this._regionLevel1 != value) {
                    this._regionLevel1 = value;
                    OnPropertyChanged("RegionLevel1");
                }
            }
        }
        private string _regionLevel2 = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string RegionLevel2 {
            get { return this._regionLevel2; }
            set {
                if (this._regionLevel2 != value) {
                    this._regionLevel2 = value;
                    OnPropertyChanged("RegionLevel2");
                }
            }
        }
        private string _regionLevel3 = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string RegionLevel3 {
            get { return this._regionLevel3; }
            set {
                if (this._regionLevel3 != value) {
                    this._regionLevel3 = value;
                    OnPropertyChanged("RegionLevel3");
                }
            }
        }

        /// <summary>
        /// Starts as string.Empty. It is stored as given and not checked against any list of
        /// values.
        /// </summary>
        private string _reservationFrom = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string ReservationFrom {
            get { return this._reservationFrom; }
            set {
                if (this._reservationFrom != value) {
                    this._reservationFrom = value;
                    OnPropertyChanged("ReservationFrom");
                }
            }
        }

        /// <summary>
        /// EventName and SpecialEventName are separate properties. Neither is copied into the
        /// other.
        /// </summary>
        private string _eventName = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string EventName {
            get { return this._eventName; }
            set {
                if (this._eventName != value) {
                    this._eventName = value;
                    OnPropertyChanged("EventName");
                }
            }
        }
        /// <summary>
        /// Value-type properties such as this bool are always written by XmlSerializer, as false
        /// when never set. The output cannot tell an unset flag from one explicitly set to false.
        /// </summary>
        private bool _isNewCustomerReservation;
        [XmlAttribute]
        [DataMember]
        public bool IsNewCustomerReservation {
            get { return this._isNewCustomerReservation; }
            set {
                if (this._isNewCustomerReservation != value) {
                    this._isNewCustomerReservation = value;
                    OnPropertyChanged("IsNewCustomerReservation");
                }
            }
        }

        /// <summary>
        /// MeetArea and NameBoard both start as string.Empty and are stored verbatim, with no
        /// length limit.
        /// </summary>
        private string _meetArea = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string MeetArea {
            get { return this._meetArea; }
            set {
                if (this._meetArea != value) {
                    this._meetArea = value;
                    OnPropertyChanged("MeetArea");
                }
            }
        }

        private string _nameBoard = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string NameBoard {
            get { return this._nameBoard; }
            set {
                if (this._nameBoard != value) {
                    this._nameBoard = value;
                    OnPropertyChanged("NameBoard");
                }
            }
        }


        /// <summary>
        /// The user text starts empty but the matching timestamp starts null. An untouched instance
        /// therefore writes InitVendorSelectedByUser="" while omitting InitVendorSelectedTimestamp.
        /// </summary>
        private string _initVendorSelectedByUser = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string InitVendorSelectedByUser {
            get { return this._initVendorSelectedByUser; }
            set {
                if (this._initVendorSelectedByUser != value) {
                    this._initVendorSelectedByUser = value;
                    OnPropertyChanged("InitVendorSelectedByUser");
                }
            }
        }
        private string _initVendorSelectedTimestamp;
        [XmlAttribute]
        [DataMember]
        public string InitVendorSelectedTimestamp {
            get { return this._initVendorSelectedTimestamp; }
            set {
                if (this._initVendorSelectedTimestamp != value) {
                    this._initVendorSelectedTimestamp = value;
                    OnPropertyChanged("InitVendorSelectedTimestamp");
                }
            }
        }

        /// <summary>
        /// BillingType and CRM start as string.Empty and accept any text.
        /// </summary>
        private string _billingType = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string BillingType {
            get { return this._billingType; }
            set {
                if (this._billingType != value) {
                    this._billingType = value;
                    OnPropertyChanged("BillingType");
                }
            }
        }
        private string _crm = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string CRM {
            get { return this._crm; }
            set {
                if (this._crm != value) {
                    this._crm = value;
                    OnPropertyChanged("CRM");
                }
            }
        }
        /// <summary>
        /// EntryDate is text, while PickupDate is a DateTime. Comparisons here use string equality
        /// for the first and tick equality for the second.
        /// </summary>
        private string _entryDate;
        [XmlAttribute]
        [DataMember]
        public string EntryDate {
            get { return this._entryDate; }
            set {
                if (this._entryDate != value) {
                    this._entryDate = value;
                    OnPropertyChanged("EntryDate");
                }
            }
        }

        /// <summary>
        /// IsFromArchiveDB and IsFromHistoryDB are independent flags. Nothing here stops both from
        /// being true at once.
        /// </summary>
        private bool _isFromArchiveDB;
        [XmlAttribute]
        [DataMember]
        public bool IsFromArchiveDB {
            get { return this._isFromArchiveDB; }
            set {
                if (this._isFromArchiveDB != value) {
                    this._isFromArchiveDB = value;
                    OnPropertyChanged("IsFromArchiveDB");
                }
            }
        }
        private bool _isFromHistoryDB;
        [XmlAttribute]
        [DataMember]
        public bool IsFromHistoryDB {
            get { return this._isFromHistoryDB; }
            set {
                if (this._isFromHistoryDB != value) {
                    this._isFromHistoryDB = value;
                    OnPropertyChanged("IsFromHistoryDB");
                }
            }
        }
        /// <summary>
        /// Held as a string rather than a bool, so any text is accepted and compared ordinally.
        /// </summary>
        private string _subSUVForSedan = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string SubSUVForSedan {
            get { return this._subSUVForSedan; }
            set {
                if (this._subSUVForSedan != value) {
                    this._subSUVForSedan = value;
                    OnPropertyChanged("SubSUVForSedan");
                }
            }
        }

        /// <summary>
        /// The three CustomMask strings start null and are set independently. None is combined with
        /// or checked against the others.
        /// </summary>
        private string _customMask;
        [XmlAttribute]
        [DataMember]
        public string CustomMask {
            get { return this._customMask; }
            set {
                if (this._customMask != value) {
                    this._customMask = value;
                    OnPropertyChanged("CustomMask");
                }
            }
        }
        private string _customMask2;
        [XmlAttribute]
        [DataMember]
        public string CustomMask2 {
            get { return this._customMask2; }
            set {
                if (this._customMask2 != value) {
                    this._customMask2 = value;
                    OnPropertyChanged("CustomMask2");
                }
            }
        }
        private string _customMask3;
        [XmlAttribute]
        [DataMember]
        public string CustomMask3 {
            get { return this._customMask3; }
            set {
                if (this._customMask3 != value) {
                    this._customMask3 = value;
                    OnPropertyChanged("CustomMask3");
                }
            }
        }
        private string _specialEventName;
        [XmlAttribute]
        [DataMember]
        public string SpecialEventName {
            get { return this._specialEventName; }
            set {
                if (this._specialEventName != value) {
                    this._specialEventName = value;
                    OnPropertyChanged("SpecialEventName");
                }
            }
        }
        /// <summary>
        /// OrderNumber is separate from ReservationNumber and ReservationID. Setting one never
        /// changes the others.
        /// </summary>
        private string _orderNumber;
        [XmlAttribute]
        [DataMember]
        public string OrderNumber {
            get { return this._orderNumber; }
            set {
                if (this._orderNumber != value) {
                    this._orderNumber = value;
                    OnPropertyChanged("OrderNumber");
                }
            }
        }
        /// <summary>
        /// Defaults to false and, like every bool here, is always present in XML output.
        /// </summary>
        private bool _deviation;
        [XmlAttribute]
        [DataMember]
        public bool Deviation {
            get { return this._deviation; }
            set {
                if (this._deviation != value) {
                    this._deviation = value;
                    OnPropertyChanged("Deviation");
                }
            }
        }
        /// <summary>
        /// RemoteAddress and NewAddress start null and are stored as given, with no check that they
        /// differ.
        /// </summary>
        private string _remoteAddress;
        [XmlAttribute]
        [DataMember]
        public string RemoteAddress {
            get { return this._remoteAddress; }
            set {
                if (this._remoteAddress != value) {
                    this._remoteAddress = value;
                    OnPropertyChanged("RemoteAddress");
                }
            }
        }
        private string _newAddress;
        [XmlAttribute]
        [DataMember]
        public string NewAddress {
            get { return this._newAddress; }
            set {
                if (this._newAddress != value) {
                    this._newAddress = value;
                    OnPropertyChanged("NewAddress");
                }
            }
        }
        /// <summary>
        /// SecondaryAirport is a string independent of AirportCode and IsAirport.
        /// </summary>
        private string _secondaryAirport;
        [XmlAttribute]
        [DataMember]
        public string SecondaryAirport {
            get { return this._secondaryAirport; }
            set {
                if (this._secondaryAirport != value) {
                    this._secondaryAirport = value;
                    OnPropertyChanged("SecondaryAirport");
                }
            }
        }
        private string _residence;
        [XmlAttribute]
        [DataMember]
        public string Residence {
            get { return this._residence; }
            set {
                if (this._residence != value) {
                    this._residence = value;
                    OnPropertyChanged("Residence");
                }
            }
        }
        /// <summary>
        /// This string is unrelated to the IDriveVendor and IntegratedVendor flags. Each is
        /// assigned on its own.
        /// </summary>
        private string _nonFleetLinkVendor;
        [XmlAttribute]
        [DataMember]
        public string NonFleetLinkVendor {
            get { return this._nonFleetLinkVendor; }
            set {
                if (this._nonFleetLinkVendor != value) {
                    this._nonFleetLinkVendor = value;
                    OnPropertyChanged("NonFleetLinkVendor");
                }
            }
        }
        /// <summary>
        /// GroundCrewCompleted and SpotCheckCompleted are separate flags. Setting one does not
        /// affect the other.
        /// </summary>
        private bool _groundCrewCompleted;
        [XmlAttribute]
        [DataMember]
        public bool GroundCrewCompleted {
            get { return this._groundCrewCompleted; }
            set {
                if (this._groundCrewCompleted != value) {
                    this._groundCrewCompleted = value;
                    OnPropertyChanged("GroundCrewCompleted");
                }
            }
        }
        /// <summary>
        /// This string is independent of BookingAgentID. The two can disagree, and the setters do
        /// not reconcile them.
        /// </summary>
        private string _bookingAgent;
        [XmlAttribute]
        [DataMember]
        public string BookingAgent {
            get { return this._bookingAgent; }
            set {
                if (this._bookingAgent != value) {
                    this._bookingAgent = value;
                    OnPropertyChanged("BookingAgent");
                }
            }
        }
        private string _accountManager;
        [XmlAttribute]
        [DataMember]
        public string AccountManager {
            get { return this._accountManager; }
            set {
                if (this._accountManager != value) {
                    this._accountManager = value;
                    OnPropertyChanged("AccountManager");
                }
            }
        }
        private string _marketTier;
        [XmlAttribute]
        [DataMember]
        public string MarketTier {
            get { return this._marketTier; }
            set {
                if (this._marketTier != value) {
                    this._marketTier = value;
                    OnPropertyChanged("MarketTier");
                }
            }
        }
        /// <summary>
        /// No range check, so zero or negative counts are stored. The value is not derived from
        /// Passenger or AdditionalPassengers.
        /// </summary>
        private int _numberOfPassengers;
        [XmlAttribute]
        [DataMember]
        public int NumberOfPassengers {
            get { return this._numberOfPassengers; }
            set {
                if (this._numberOfPassengers != value) {
                    this._numberOfPassengers = value;
                    OnPropertyChanged("NumberOfPassengers");
                }
            }
        }
        /// <summary>
        /// Any string is accepted. There is no length or digit check, so longer or non-numeric text
        /// is stored unchanged.
        /// </summary>
        private string _cardNumberLast4;
        [XmlAttribute]
        [DataMember]
        public string CardNumberLast4 {
            get { return this._cardNumberLast4; }
            set {
                if (this._cardNumberLast4 != value) {
                    this._cardNumberLast4 = value;
                    OnPropertyChanged("CardNumberLast4");
                }
            }
        }
        /// <summary>
        /// DriverName and DriverCell start null and are stored verbatim. DriverHasPhoto further
        /// down is not derived from either.
        /// </summary>
        private string _driverName;
        [XmlAttribute]
        [DataMember]
        public string DriverName {
            get { return this._driverName; }
            set {
                if (this._driverName != value) {
                    this._driverName = value;
                    OnPropertyChanged("DriverName");
                }
            }
        }
        private string _driverCell;
        [XmlAttribute]
        [DataMember]
        public string DriverCell {
            get { return this._driverCell; }
            set {
                if (this._driverCell != value) {
                    this._driverCell = value;
                    OnPropertyChanged("DriverCell");
                }
            }
        }
        private string _vendorType;
        [XmlAttribute]
        [DataMember]
        public string VendorType {
            get { return this._vendorType; }
            set {
                if (this._vendorType != value) {
                    this._vendorType = value;
                    OnPropertyChanged("VendorType");
                }
            }
        }
        /// <summary>
        /// CustomerRevised defaults to false. Setting false on a fresh instance raises no
        /// notification.
        /// </summary>
        private bool _customerRevised;
        [XmlAttribute]
        [DataMember]
        public bool CustomerRevised {
            get { return this._customerRevised; }
            set {
                if (this._customerRevised != value) {
                    this._customerRevised = value;
                    OnPropertyChanged("CustomerRevised");
                }
            }
        }
        private string _upComingResStatus;
        [XmlAttribute]
        [DataMember]
        public string UpComingResStatus {
            get { return this._upComingResStatus; }
            set {
                if (this._upComingResStatus != value) {
                    this._upComingResStatus = value;
                    OnPropertyChanged("UpComingResStatus");
                }
            }
        }
        /// <summary>
        /// The field starts with an upper-case letter, unlike its neighbours. Runtime serialization
        /// records _PickupCity under that exact name, while XML and contract output use PickupCity.
        /// </summary>
        private string _PickupCity;
        [XmlAttribute]
        [DataMember]
        public string PickupCity {
            get { return this._PickupCity; }
            set {
                if (this._PickupCity != value) {
                    this._PickupCity = value;
                    OnPropertyChanged("PickupCity");
                }
            }
        }
        /// <summary>
        /// Stored as free text with no check against a fixed set of categories.
        /// </summary>
        private string _pickupAddrCategory;
        [XmlAttribute]
        [DataMember]
        public string PickupAddrCategory {
            get { return this._pickupAddrCategory; }
            set {
                if (this._pickupAddrCategory != value) {
                    this._pickupAddrCategory = value;
                    OnPropertyChanged("PickupAddrCategory");
                }
            }
        }
        /// <summary>
        /// IsCarSeats, IsPets, IsFBO and IsNotifications are independent flags, all false until
        /// set. None is derived from another property.
        /// </summary>
        private bool _isCarSeats;
        [XmlAttribute]
        [DataMember]
        public bool IsCarSeats {
            get { return this._isCarSeats; }
            set {
                if (this._isCarSeats != value) {
                    this._isCarSeats = value;
                    OnPropertyChanged("IsCarSeats");
                }
            }
        }

        private bool _isPets;
        [XmlAttribute]
        [DataMember]
        public bool IsPets {
            get { return this._isPets; }
            set {
                if (this._isPets != value) {
                    this._isPets = value;
                    OnPropertyChanged("IsPets");
                }
            }
        }

        private bool _isFBO;
        [XmlAttribute]
        [DataMember]
        public bool IsFBO {
            get { return this._isFBO; }
            set {
                if (this._isFBO != value) {
                    this._isFBO = value;
                    OnPropertyChanged("IsFBO");
                }
            }
        }
        private bool _isNotifications;
        [XmlAttribute]
        [DataMember]
        public bool IsNotifications {
            get { return this._isNotifications; }
            set {
                if (this._isNotifications != value) {
                    this._isNotifications = value;
                    OnPropertyChanged("IsNotifications");
                }
            }
        }
        /// <summary>
        /// IsAirport is not computed from AirportCode, so a code can be present while the flag is
        /// false, or the reverse.
        /// </summary>
        private bool _isAirport;
        [XmlAttribute]
        [DataMember]
        public bool IsAirport {
            get { return this._isAirport; }
            set {
                if (this._isAirport != value) {
                    this._isAirport = value;
                    OnPropertyChanged("IsAirport");
                }
            }
        }
        /// <summary>
        /// Starts null and is stored as given. Case and length are not checked.
        /// </summary>
        private string _airportCode;
        [XmlAttribute]
        [DataMember]
        public string AirportCode {
            get { return this._airportCode; }
            set {
                if (this._airportCode != value) {
                    this._airportCode = value;
                    OnPropertyChanged("AirportCode");
                }
            }
        }
        private bool _spotCheckCompleted;
        [XmlAttribute]
        [DataMember]
        public bool SpotCheckCompleted {
            get { return this._spotCheckCompleted; }
            set {
                if (this._spotCheckCompleted != value) {
                    this._spotCheckCompleted = value;
                    OnPropertyChanged("SpotCheckCompleted");
                }
            }
        }
        /// <summary>
        /// Serialized under the name IsBAAcess exactly as the property reads, so XML and contract
        /// consumers must use that name.
        /// </summary>
        private bool _isBAAcess;
        [XmlAttribute]
        [DataMember]
        public bool IsBAAcess {
            get { return this._isBAAcess; }
            set {
                if (this._isBAAcess != value) {
                    this._isBAAcess = value;
                    OnPropertyChanged("IsBAAcess");
                }
            }
        }
        /// <summary>
        /// IDriveVendor and IntegratedVendor are separate flags. Nothing prevents both from being
        /// true.
        /// </summary>
        private bool _iDriveVendor;
        [XmlAttribute]
        [DataMember]
        public bool IDriveVendor {
            get { return this._iDriveVendor; }
            set {
                if (this._iDriveVendor != value) {
                    this._iDriveVendor = value;
                    OnPropertyChanged("IDriveVendor");
                }
            }
        }
        private bool _integratedVendor;
        [XmlAttribute]
        [DataMember]
        public bool IntegratedVendor {
            get { return this._integratedVendor; }
            set {
                if (this._integratedVendor != value) {
                    this._integratedVendor = value;
                    OnPropertyChanged("IntegratedVendor");
                }
            }
        }
        /// <summary>
        /// Defaults to false and is set independently of DriverName and DriverCell, so it can be
        /// true while both are null.
        /// </summary>
        private bool _driverHasPhoto;
        [XmlAttribute]
        [DataMember]
        public bool DriverHasPhoto {
            get { return this._driverHasPhoto; }
            set {
                if (this._driverHasPhoto != value) {
                    this._driverHasPhoto = value;
                    OnPropertyChanged("DriverHasPhoto");
                }
            }
        }


    }
}
