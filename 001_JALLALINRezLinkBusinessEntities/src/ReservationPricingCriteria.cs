/*
 * Holds the inputs and results of pricing one reservation as a flat set of change-notifying
 * properties that DataContractSerializer and XmlSerializer can both handle. Every setter follows
 * one pattern: it compares the new value with the backing field and, only when they differ, stores
 * it and calls the inherited OnPropertyChanged with the property's own name. Nothing in the class
 * computes a price, so totals, taxes, tolls and identifiers are filled in by callers and read back
 * later. Apart from ReservationNumber, each serialized property is written as an XML attribute on
 * the root element, so the object serializes as one element carrying many attributes.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Because [XmlRoot] has no name, the root element is named ReservationPricingCriteria and uses
    /// the serializer's default namespace. With [DataContract], only members marked [DataMember]
    /// take part in data contract serialization.
    /// </summary>
    [DataContract]
    [XmlRoot]
    public class ReservationPricingCriteria : BaseBusinessEntity, IHasAscVendorID
    {
        #region Variables & Properties
        /// <summary>
        /// ReservationNumber is the only property without [XmlAttribute], so XmlSerializer writes
        /// it as a child element instead of an attribute, and a null value leaves that element out.
        /// </summary>
        private string _reservationNumber;
        [DataMember]
        public string ReservationNumber
        {
            get { return _reservationNumber; }
            set
            {
                // String != is an ordinal value comparison: assigning an equal string raises
                // nothing, but switching between null and an empty string counts as a change and
                // notifies.
                if (_reservationNumber != value)
                {
                    _reservationNumber = value;
                    OnPropertyChanged("ReservationNumber");
                }
            }
        }

        private string _entryType;
        /// <summary>
        /// EntryType takes any string; the class checks it against no list of allowed values.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string EntryType
        {
            get { return _entryType; }
            set
            {
                if (_entryType != value)
                {
                    _entryType = value;
                    OnPropertyChanged("EntryType");
                }
            }
        }

        private DateTime _entryDate;
        /// <summary>
        /// EntryDate and the other DateTime properties are written as xs:dateTime text; an
        /// unassigned value is DateTime.MinValue, and it is still written because value-type
        /// attributes are never dropped as null.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public DateTime EntryDate
        {
            get { return _entryDate; }
            set
            {
                // DateTime equality compares only ticks and ignores Kind, so assigning the same
                // moment marked Utc instead of Local counts as no change and the stored Kind stays
                // as it was.
                if (_entryDate != value)
                {
                    _entryDate = value;
                    OnPropertyChanged("EntryDate");
                }
            }
        }

        /// <summary>
        /// The int identifiers in this class start at 0 and 0 is serialized like any other value,
        /// so a receiver cannot tell an unset ID from an explicit zero.
        /// </summary>
        private int _ascAccountID;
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
                    OnPropertyChanged("AscAccountID");
                }
            }
        }

        private int _ascBookingAgentID;
        /// <summary>
        /// The account, booking agent and passenger IDs are stored independently; nothing here
        /// checks that they refer to records that belong together.
        /// </summary>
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
                    OnPropertyChanged("AscBookingAgentID");
                }
            }
        }

        private int _ascPaxID;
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
                    OnPropertyChanged("AscPaxID");
                }
            }
        }

        private int _priceLevelID;
        [XmlAttribute]
        [DataMember]
        public int PriceLevelID
        {
            get { return _priceLevelID; }
            set
            {
                if (_priceLevelID != value)
                {
                    _priceLevelID = value;
                    OnPropertyChanged("PriceLevelID");
                }
            }
        }

        private int _ascCreditCard1ID;
        /// <summary>
        /// The two card IDs have separate backing fields and notification names, so setting one
        /// never changes the other, and both may hold the same value.
        /// </summary>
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
                    OnPropertyChanged("AscCreditCard1ID");
                }
            }
        }

        private int _ascCreditCard2ID;
        [XmlAttribute]
        [DataMember]
        public int AscCreditCard2ID
        {
            get { return _ascCreditCard2ID; }
            set
            {
                if (_ascCreditCard2ID != value)
                {
                    _ascCreditCard2ID = value;
                    OnPropertyChanged("AscCreditCard2ID");
                }
            }
        }

        private string _tripType;
        /// <summary>
        /// TripType is a free string with no validation; null and an empty string are stored as
        /// given and notify as different values.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TripType
        {
            get { return _tripType; }
            set
            {
                if (_tripType != value)
                {
                    _tripType = value;
                    OnPropertyChanged("TripType");
                }
            }
        }

        private float _duration;
        /// <summary>
        /// Duration and DriveTimeDifference are floats, so the != guard compares binary floating
        /// values: NaN always counts as a change because it never equals itself, and decimal inputs
        /// that round to the same float compare equal.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public float Duration
        {
            get { return _duration; }
            set
            {
                // Because of NaN, assigning float.NaN again and again raises a notification every
                // time, whereas any ordinary repeated value raises one only once.
                if (_duration != value)
                {
                    _duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }

        private float _driveTimeDifference;
        [XmlAttribute]
        [DataMember]
        public float DriveTimeDifference
        {
            get { return _driveTimeDifference; }
            set
            {
                if (_driveTimeDifference != value)
                {
                    _driveTimeDifference = value;
                    OnPropertyChanged("DriveTimeDifference");
                }
            }
        }

        private DateTime _pickupDateTime;
        /// <summary>
        /// PickupDateTime and PaxBoardTime are stored separately; the class does not derive one
        /// from the other or check their order.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public DateTime PickupDateTime
        {
            get { return _pickupDateTime; }
            set
            {
                if (_pickupDateTime != value)
                {
                    _pickupDateTime = value;
                    OnPropertyChanged("PickupDateTime");
                }
            }
        }

        private DateTime _paxBoardTime;
        [XmlAttribute]
        [DataMember]
        public DateTime PaxBoardTime
        {
            get { return _paxBoardTime; }
            set
            {
                if (_paxBoardTime != value)
                {
                    _paxBoardTime = value;
                    OnPropertyChanged("PaxBoardTime");
                }
            }
        }

        /// <summary>
        /// Starts as true, so a new instance allows booking until told otherwise. XmlSerializer
        /// runs the constructor and keeps this default when the attribute is missing, but
        /// DataContractSerializer creates objects without running field initializers, so a message
        /// that lacks this member produces false.
        /// </summary>
        private bool _isEventAllowBooking = true;
        [XmlAttribute]
        [DataMember]
        public bool IsEventAllowBooking
        {
            get { return _isEventAllowBooking; }
            set
            {
                if (_isEventAllowBooking != value)
                {
                    _isEventAllowBooking = value;
                    OnPropertyChanged("IsEventAllowBooking");
                }
            }
        }

        /// <summary>
        /// Has the same true default as IsEventAllowBooking, and the two serializers differ in the
        /// same way when the member is missing.
        /// </summary>
        private bool _isEventAllowCancels = true;
        [XmlAttribute]
        [DataMember]
        public bool IsEventAllowCancels
        {
            get { return _isEventAllowCancels; }
            set
            {
                if (_isEventAllowCancels != value)
                {
                    _isEventAllowCancels = value;
                    OnPropertyChanged("IsEventAllowCancels");
                }
            }
        }

        private bool _isTollSmartCall;
        /// <summary>
        /// IsTollSmartCall is a plain flag; setting it does not change TotalTolls or TotalNYTolls.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IsTollSmartCall
        {
            get { return _isTollSmartCall; }
            set
            {
                if (_isTollSmartCall != value)
                {
                    _isTollSmartCall = value;
                    OnPropertyChanged("IsTollSmartCall");
                }
            }
        }

        private int _vehicleID;
        /// <summary>
        /// VehicleID and VehicleName are independent, so changing the ID leaves the name as it was.
        /// </summary>
        [XmlAttribute]
        [DataMember]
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

        /// <summary>
        /// Starts as an empty string instead of null, so XmlSerializer writes an empty VehicleName
        /// attribute for a new object; assigning null later leaves the attribute out.
        /// </summary>
        private string _vehicleName = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string VehicleName
        {
            get { return _vehicleName; }
            set
            {
                if (_vehicleName != value)
                {
                    _vehicleName = value;
                    OnPropertyChanged("VehicleName");
                }
            }
        }

        /// <summary>
        /// MeetingEventID, RouteID, SpecialEventID and MarketEventID are independent ints; nothing
        /// here requires that only one is set or that they agree with MarketID.
        /// </summary>
        private int _meetingEventID;
        [XmlAttribute]
        [DataMember]
        public int MeetingEventID
        {
            get { return _meetingEventID; }
            set
            {
                if (_meetingEventID != value)
                {
                    _meetingEventID = value;
                    OnPropertyChanged("MeetingEventID");
                }
            }
        }

        private int _routeID;
        [XmlAttribute]
        [DataMember]
        public int RouteID
        {
            get { return _routeID; }
            set
            {
                if (_routeID != value)
                {
                    _routeID = value;
                    OnPropertyChanged("RouteID");
                }
            }
        }

        private int _specialEventID;
        [XmlAttribute]
        [DataMember]
        public int SpecialEventID
        {
            get { return _specialEventID; }
            set
            {
                if (_specialEventID != value)
                {
                    _specialEventID = value;
                    OnPropertyChanged("SpecialEventID");
                }
            }
        }

        private int _marketEventID;
        [XmlAttribute]
        [DataMember]
        public int MarketEventID
        {
            get { return _marketEventID; }
            set
            {
                if (_marketEventID != value)
                {
                    _marketEventID = value;
                    OnPropertyChanged("MarketEventID");
                }
            }
        }
        /// <summary>
        /// An int with no range check, so negative or very large hour counts are stored and
        /// serialized as given.
        /// </summary>
        private int _minimumCancellationHours;
        [XmlAttribute]
        [DataMember]
        public int MinimumCancellationHours
        {
            get { return _minimumCancellationHours; }
            set
            {
                if (_minimumCancellationHours != value)
                {
                    _minimumCancellationHours = value;
                    OnPropertyChanged("MinimumCancellationHours");
                }
            }
        }
        /// <summary>
        /// CreditReBillType is kept as a raw int; the meaning of each number is not defined in this
        /// class.
        /// </summary>
        private int _creditReBillType;
        [XmlAttribute]
        [DataMember]
        public int CreditReBillType
        {
            get { return _creditReBillType; }
            set
            {
                if (_creditReBillType != value)
                {
                    _creditReBillType = value;
                    OnPropertyChanged("CreditReBillType");
                }
            }
        }

        private int _ascVendorID;
        /// <summary>
        /// AscVendorID is plain state; the class does not look up or validate the vendor it points
        /// to.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int AscVendorID
        {
            get { return _ascVendorID; }
            set
            {
                if (_ascVendorID != value)
                {
                    _ascVendorID = value;
                    OnPropertyChanged("AscVendorID");
                }
            }
        }

        private string _ascVendorSecureID;
        [XmlAttribute]
        [DataMember]
        public string AscVendorSecureID
        {
            get { return _ascVendorSecureID; }
            set
            {
                if (_ascVendorSecureID != value)
                {
                    _ascVendorSecureID = value;
                    OnPropertyChanged("AscVendorSecureID");
                }
            }
        }

        private int _ascTeamID;
        [XmlAttribute]
        [DataMember]
        public int AscTeamID
        {
            get { return _ascTeamID; }
            set
            {
                if (_ascTeamID != value)
                {
                    _ascTeamID = value;
                    OnPropertyChanged("AscTeamID");
                }
            }
        }

        /// <summary>
        /// AscTeam, TeamPhone and TeamEmail start as empty strings and so appear as empty
        /// attributes until set; their values are stored exactly as given, with no format checks.
        /// </summary>
        private string _ascTeam = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string AscTeam
        {
            get { return _ascTeam; }
            set
            {
                if (_ascTeam != value)
                {
                    _ascTeam = value;
                    OnPropertyChanged("AscTeam");
                }
            }
        }

        private string _teamPhone = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string TeamPhone
        {
            get { return _teamPhone; }
            set
            {
                if (_teamPhone != value)
                {
                    _teamPhone = value;
                    OnPropertyChanged("TeamPhone");
                }
            }
        }

        private string _teamEmail = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string TeamEmail
        {
            get { return _teamEmail; }
            set
            {
                if (_teamEmail != value)
                {
                    _teamEmail = value;
                    OnPropertyChanged("TeamEmail");
                }
            }
        }

        private int _marketID;
        /// <summary>
        /// MarketID and MarketPrimaryCityID are stored separately, and no consistency between them
        /// is enforced here.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int MarketID
        {
            get { return _marketID; }
            set
            {
                if (_marketID != value)
                {
                    _marketID = value;
                    OnPropertyChanged("MarketID");
                }
            }
        }

        private int _marketPrimaryCityID;
        [XmlAttribute]
        [DataMember]
        public int MarketPrimaryCityID
        {
            get { return _marketPrimaryCityID; }
            set
            {
                if (_marketPrimaryCityID != value)
                {
                    _marketPrimaryCityID = value;
                    OnPropertyChanged("MarketPrimaryCityID");
                }
            }
        }

        /// <summary>
        /// The monetary values from here on are decimals, so comparisons are exact in base ten.
        /// </summary>
        private decimal _customerSalesTax;
        [XmlAttribute]
        [DataMember]
        public decimal CustomerSalesTax
        {
            get { return _customerSalesTax; }
            set
            {
                // Decimal equality ignores trailing zeros: after 10.0 is stored, assigning 10.00
                // counts as no change, and the stored scale stays 10.0.
                if (_customerSalesTax != value)
                {
                    _customerSalesTax = value;
                    OnPropertyChanged("CustomerSalesTax");
                }
            }
        }

        private decimal _customerBaseAmt;
        [XmlAttribute]
        [DataMember]
        public decimal CustomerBaseAmt
        {
            get { return _customerBaseAmt; }
            set
            {
                if (_customerBaseAmt != value)
                {
                    _customerBaseAmt = value;
                    OnPropertyChanged("CustomerBaseAmt");
                }
            }
        }

        private decimal _vendorBaseAmt;
        [XmlAttribute]
        [DataMember]
        public decimal VendorBaseAmt
        {
            get { return _vendorBaseAmt; }
            set
            {
                if (_vendorBaseAmt != value)
                {
                    _vendorBaseAmt = value;
                    OnPropertyChanged("VendorBaseAmt");
                }
            }
        }

        private decimal _vendorVATTax;
        [XmlAttribute]
        [DataMember]
        public decimal VendorVATTax
        {
            get { return _vendorVATTax; }
            set
            {
                if (_vendorVATTax != value)
                {
                    _vendorVATTax = value;
                    OnPropertyChanged("VendorVATTax");
                }
            }
        }

        /// <summary>
        /// TotalNYTolls is stored apart from TotalTolls; the class neither adds them together nor
        /// compares them, so any expected relation between the two is up to callers.
        /// </summary>
        private decimal _totalTolls;
        [XmlAttribute]
        [DataMember]
        public decimal TotalTolls
        {
            get { return _totalTolls; }
            set
            {
                if (_totalTolls != value)
                {
                    _totalTolls = value;
                    OnPropertyChanged("TotalTolls");
                }
            }
        }

        private decimal _totalNYTolls;
        [XmlAttribute]
        [DataMember]
        public decimal TotalNYTolls
        {
            get { return _totalNYTolls; }
            set
            {
                if (_totalNYTolls != value)
                {
                    _totalNYTolls = value;
                    OnPropertyChanged("TotalNYTolls");
                }
            }
        }

        private string _billingType;
        /// <summary>
        /// BillingType is a free string, and its value does not affect any amount in this class.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string BillingType
        {
            get { return _billingType; }
            set
            {
                if (_billingType != value)
                {
                    _billingType = value;
                    OnPropertyChanged("BillingType");
                }
            }
        }

        private decimal _revenue;
        [XmlAttribute]
        [DataMember]
        public decimal Revenue
        {
            get { return _revenue; }
            set
            {
                if (_revenue != value)
                {
                    _revenue = value;
                    OnPropertyChanged("Revenue");
                }
            }
        }

        private decimal _commisionableAmount;
        /// <summary>
        /// Notifications use the property name exactly as it is spelled, and a listener filtering
        /// by name must match that spelling.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public decimal CommisionableAmount
        {
            get { return _commisionableAmount; }
            set
            {
                if (_commisionableAmount != value)
                {
                    _commisionableAmount = value;
                    OnPropertyChanged("CommisionableAmount");
                }
            }
        }

        private string _reservationFrom;
        [XmlAttribute]
        [DataMember]
        public string ReservationFrom
        {
            get { return _reservationFrom; }
            set
            {
                if (_reservationFrom != value)
                {
                    _reservationFrom = value;
                    OnPropertyChanged("ReservationFrom");
                }
            }
        }

        private string _resStatus = string.Empty;
        /// <summary>
        /// ResStatus and ResSource start as empty strings, so like the team fields they are written
        /// as empty attributes until set; neither is checked against allowed values.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string ResStatus
        {
            get { return _resStatus; }
            set
            {
                if (_resStatus != value)
                {
                    _resStatus = value;
                    OnPropertyChanged("ResStatus");
                }
            }
        }

        private string _resSource = string.Empty;
        [XmlAttribute]
        [DataMember]
        public string ResSource
        {
            get { return _resSource; }
            set
            {
                if (_resSource != value)
                {
                    _resSource = value;
                    OnPropertyChanged("ResSource");
                }
            }
        }

        private decimal _feesTotal;
        /// <summary>
        /// FeesTotal is a stored figure, not a sum of separate fees held here.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public decimal FeesTotal
        {
            get { return _feesTotal; }
            set
            {
                if (_feesTotal != value)
                {
                    _feesTotal = value;
                    OnPropertyChanged("FeesTotal");
                }
            }
        }

        private decimal _commissionableAmountSalesPerson;
        [XmlAttribute]
        [DataMember]
        public decimal CommissionableAmountSalesPerson
        {
            get { return _commissionableAmountSalesPerson; }
            set
            {
                if (_commissionableAmountSalesPerson != value)
                {
                    _commissionableAmountSalesPerson = value;
                    OnPropertyChanged("CommissionableAmountSalesPerson");
                }
            }
        }

        private decimal _profile;
        [XmlAttribute]
        [DataMember]
        public decimal Profile
        {
            get { return _profile; }
            set
            {
                if (_profile != value)
                {
                    _profile = value;
                    OnPropertyChanged("Profile");
                }
            }
        }

        /// <summary>
        /// CustomerTotal is stored, not derived: it is not recomputed when CustomerBaseAmt,
        /// CustomerSalesTax or FeesTotal change, so it keeps its old value until it is assigned
        /// again.
        /// </summary>
        private decimal _customerTotal;
        [XmlAttribute]
        [DataMember]
        public decimal CustomerTotal
        {
            get { return _customerTotal; }
            set
            {
                if (_customerTotal != value)
                {
                    _customerTotal = value;
                    OnPropertyChanged("CustomerTotal");
                }
            }
        }

        /// <summary>
        /// VendorTotal, VendorSubmittedTotal and vendorOrigTotal are three independent values, and
        /// setting one never updates another.
        /// </summary>
        private decimal _vendorTotal;
        [XmlAttribute]
        [DataMember]
        public decimal VendorTotal
        {
            get { return _vendorTotal; }
            set
            {
                if (_vendorTotal != value)
                {
                    _vendorTotal = value;
                    OnPropertyChanged("VendorTotal");
                }
            }
        }

        private decimal _vendorSubmittedTotal;
        [XmlAttribute]
        [DataMember]
        public decimal VendorSubmittedTotal
        {
            get { return _vendorSubmittedTotal; }
            set
            {
                if (_vendorSubmittedTotal != value)
                {
                    _vendorSubmittedTotal = value;
                    OnPropertyChanged("VendorSubmittedTotal");
                }
            }
        }

        private decimal _vendorOrigTotal;
        /// <summary>
        /// Both the XML attribute name and the notification name use vendorOrigTotal as spelled
        /// here, with a lowercase first letter.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public decimal vendorOrigTotal
        {
            get { return _vendorOrigTotal; }
            set
            {
                if (_vendorOrigTotal != value)
                {
                    _vendorOrigTotal = value;
                    OnPropertyChanged("vendorOrigTotal");
                }
            }
        }

        public decimal _vendorFCTotal;
        /// <summary>
        /// VendorFCTotal, VendorSubmittedFCTotal and VendorOrigFCTotal mirror the three vendor
        /// totals above as separate values; no conversion between the two groups happens here.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public decimal VendorFCTotal
        {
            get { return _vendorFCTotal; }
            set
            {
                if (_vendorFCTotal != value)
                {
                    _vendorFCTotal = value;
                    OnPropertyChanged("VendorFCTotal");
                }
            }
        }

        private decimal _vendorSubmittedFCTotal;
        [XmlAttribute]
        [DataMember]
        public decimal VendorSubmittedFCTotal
        {
            get { return _vendorSubmittedFCTotal; }
            set
            {
                if (_vendorSubmittedFCTotal != value)
                {
                    _vendorSubmittedFCTotal = value;
                    OnPropertyChanged("VendorSubmittedFCTotal");
                }
            }
        }

        private decimal _vendorOrigFCTotal;
        [XmlAttribute]
        [DataMember]
        public decimal VendorOrigFCTotal
        {
            get { return _vendorOrigFCTotal; }
            set
            {
                if (_vendorOrigFCTotal != value)
                {
                    _vendorOrigFCTotal = value;
                    OnPropertyChanged("VendorOrigFCTotal");
                }
            }
        }

        /// <summary>
        /// Profit is not computed from the customer and vendor totals; it holds whatever value was
        /// last assigned, with negatives allowed.
        /// </summary>
        private decimal _profit;
        [XmlAttribute]
        [DataMember]
        public decimal Profit
        {
            get { return _profit; }
            set
            {
                if (_profit != value)
                {
                    _profit = value;
                    OnPropertyChanged("Profit");
                }
            }
        }

        /// <summary>
        /// VendorToleranceAmountTotal and VendorDifferenceAmountTotal are plain stored decimals;
        /// any check of a difference against a tolerance happens outside this class.
        /// </summary>
        private decimal _vendorToleranceAmountTotal;
        [XmlAttribute]
        [DataMember]
        public decimal VendorToleranceAmountTotal
        {
            get { return _vendorToleranceAmountTotal; }
            set
            {
                if (_vendorToleranceAmountTotal != value)
                {
                    _vendorToleranceAmountTotal = value;
                    OnPropertyChanged("VendorToleranceAmountTotal");
                }
            }
        }

        private decimal _vendorDifferenceAmountTotal;
        [XmlAttribute]
        [DataMember]
        public decimal VendorDifferenceAmountTotal
        {
            get { return _vendorDifferenceAmountTotal; }
            set
            {
                if (_vendorDifferenceAmountTotal != value)
                {
                    _vendorDifferenceAmountTotal = value;
                    OnPropertyChanged("VendorDifferenceAmountTotal");
                }
            }
        }

        private bool _vendorAutoFinals;
        /// <summary>
        /// VendorAutoFinals is a plain flag that starts as false and triggers nothing when set.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool VendorAutoFinals
        {
            get { return _vendorAutoFinals; }
            set
            {
                if (_vendorAutoFinals != value)
                {
                    _vendorAutoFinals = value;
                    OnPropertyChanged("VendorAutoFinals");
                }
            }
        }

        /// <summary>
        /// CustomerPriceCodeID and VendorPriceCodeID are set independently, so a reservation can
        /// carry two different codes, or one set while the other is still 0.
        /// </summary>
        private int _customerPriceCodeID;
        [XmlAttribute]
        [DataMember]
        public int CustomerPriceCodeID
        {
            get { return _customerPriceCodeID; }
            set
            {
                if (_customerPriceCodeID != value)
                {
                    _customerPriceCodeID = value;
                    OnPropertyChanged("CustomerPriceCodeID");
                }
            }
        }

        private int _vendorPriceCodeID;
        [XmlAttribute]
        [DataMember]
        public int VendorPriceCodeID
        {
            get { return _vendorPriceCodeID; }
            set
            {
                if (_vendorPriceCodeID != value)
                {
                    _vendorPriceCodeID = value;
                    OnPropertyChanged("VendorPriceCodeID");
                }
            }
        }

        private int _vendorToleranceCodeID;
        /// <summary>
        /// The tolerance code and tolerance pricing IDs are unrelated fields here, and setting one
        /// does not clear the other.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int VendorToleranceCodeID
        {
            get { return _vendorToleranceCodeID; }
            set
            {
                if (_vendorToleranceCodeID != value)
                {
                    _vendorToleranceCodeID = value;
                    OnPropertyChanged("VendorToleranceCodeID");
                }
            }
        }

        private int _vendorTolerancePricingID;
        [XmlAttribute]
        [DataMember]
        public int VendorTolerancePricingID
        {
            get { return _vendorTolerancePricingID; }
            set
            {
                if (_vendorTolerancePricingID != value)
                {
                    _vendorTolerancePricingID = value;
                    OnPropertyChanged("VendorTolerancePricingID");
                }
            }
        }

        /// <summary>
        /// MapDistance is a decimal while MapDuration is an int, so a fractional duration has to be
        /// rounded or truncated before it is stored.
        /// </summary>
        private decimal _mapDistance;
        [XmlAttribute]
        [DataMember]
        public decimal MapDistance
        {
            get { return _mapDistance; }
            set
            {
                if (_mapDistance != value)
                {
                    _mapDistance = value;
                    OnPropertyChanged("MapDistance");
                }
            }
        }

        private int _mapDuration;
        [XmlAttribute]
        [DataMember]
        public int MapDuration
        {
            get { return _mapDuration; }
            set
            {
                if (_mapDuration != value)
                {
                    _mapDuration = value;
                    OnPropertyChanged("MapDuration");
                }
            }
        }

        /// <summary>
        /// AscGreeterID, GreeterTotal and GreeterFCTotal are separate from the vendor fields; a
        /// zero greeter ID with nonzero greeter totals is accepted because nothing links them.
        /// </summary>
        private int _ascGreeterID;
        [XmlAttribute]
        [DataMember]
        public int AscGreeterID
        {
            get { return _ascGreeterID; }
            set
            {
                if (_ascGreeterID != value)
                {
                    _ascGreeterID = value;
                    OnPropertyChanged("AscGreeterID");
                }
            }
        }

        private decimal _greeterTotal;
        [XmlAttribute]
        [DataMember]
        public decimal GreeterTotal
        {
            get { return _greeterTotal; }
            set
            {
                if (_greeterTotal != value)
                {
                    _greeterTotal = value;
                    OnPropertyChanged("GreeterTotal");
                }
            }
        }

        private decimal _greeterFCTotal;
        [XmlAttribute]
        [DataMember]
        public decimal GreeterFCTotal
        {
            get { return _greeterFCTotal; }
            set
            {
                if (_greeterFCTotal != value)
                {
                    _greeterFCTotal = value;
                    OnPropertyChanged("GreeterFCTotal");
                }
            }
        }

        /// <summary>
        /// IsAutomatedPricing, IsCallSalesTax and IsCallTolls start as false and are only flags;
        /// changing one does not clear or recompute CustomerSalesTax, TotalTolls or any other
        /// amount.
        /// </summary>
        private bool _isAutomatedPricing;
        [XmlAttribute]
        [DataMember]
        public bool IsAutomatedPricing
        {
            get { return _isAutomatedPricing; }
            set
            {
                if (_isAutomatedPricing != value)
                {
                    _isAutomatedPricing = value;
                    OnPropertyChanged("IsAutomatedPricing");
                }
            }
        }

        private bool _isCallSalesTax;
        [XmlAttribute]
        [DataMember]
        public bool IsCallSalesTax
        {
            get { return _isCallSalesTax; }
            set
            {
                if (_isCallSalesTax != value)
                {
                    _isCallSalesTax = value;
                    OnPropertyChanged("IsCallSalesTax");
                }
            }
        }

        private bool _isCallTolls;
        [XmlAttribute]
        [DataMember]
        public bool IsCallTolls
        {
            get { return _isCallTolls; }
            set
            {
                if (_isCallTolls != value)
                {
                    _isCallTolls = value;
                    OnPropertyChanged("IsCallTolls");
                }
            }
        }

        /// <summary>
        /// PricingLogXML holds XML text as an attribute value, so XmlSerializer escapes its angle
        /// brackets and quotes on output and unescapes them on input; this class never parses the
        /// string, and a long log makes the root element's attribute list long as well.
        /// </summary>
        private string _pricingLogXML;
        [XmlAttribute]
        [DataMember]
        public string PricingLogXML
        {
            get { return _pricingLogXML; }
            set
            {
                // Every assignment runs a full ordinal comparison of the log text, and assigning
                // an identical log again raises no notification.
                if (_pricingLogXML != value)
                {
                    _pricingLogXML = value;
                    OnPropertyChanged("PricingLogXML");
                }
            }
        }
        #endregion
    }
}
