/*
 * Holds one work-queue row as a flat set of values (team, market, account, vendor, reservation,
 * scheduling text and display flags) so that it can travel through XmlSerializer,
 * DataContractSerializer or binary serialization. Nearly every public property wraps a private
 * field with a setter that compares the new value to the stored one, stores it and calls
 * OnPropertyChanged with the property's own name only when the two differ. IsChecked is the
 * exception: its setter stores the value without any notification. No property reads or changes
 * another, so values can be set in any order and related pairs such as an ID and its name are
 * never kept in step here. Dates and times are kept as plain strings and are never parsed or
 * checked.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The three attributes serve three serializers. [Serializable] lets binary serialization copy
    /// the private fields directly. [XmlRoot] names the XmlSerializer root element "WorkQueue".
    /// [DataContract] makes DataContractSerializer write only the [DataMember] properties, in
    /// alphabetical order after any base-class members rather than in declaration order.
    /// </summary>
    [Serializable]
    [XmlRoot("WorkQueue")]
    [DataContract]
    public class WorkQueue : BaseBusinessEntity, IHasResID, IHasAscVendorID
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// reading. This one sets nothing itself, so the starting values come only from the field
        /// initializers below.
        /// </summary>
        public WorkQueue()
        {
        }

        #region Public Support Properties
        /// <summary>
        /// This property has [DataMember] but no [XmlAttribute], so XmlSerializer writes it as a
        /// child element while every other property here becomes an attribute. Its setter never
        /// calls OnPropertyChanged, so a change to it is not reported to listeners.
        /// </summary>
        [DataMember]
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }

        #endregion

        #region Private variables

        /// <summary>
        /// Some strings start as string.Empty and others start as null, and XmlSerializer treats
        /// the two differently. An empty Team is written as Team="", but a null ReservationSecureID
        /// leaves the attribute out altogether. DataContractSerializer does not run constructors or
        /// field initializers, so after reading a payload that lacks a member, that string is null
        /// rather than empty.
        /// </summary>
        private bool _isChecked;
        private int _workQID;
        private int _ascTeamID;
        private string _team = string.Empty;
        private int _marketID;
        private string _market = string.Empty;
        private string _acountType = string.Empty;
        private string _assignedTo = string.Empty;
        private int _reservationID;
        private string _reservationSecureID;
        private string _scheduledActionDateTime;
        private string _originalActionDateTime;
        private string _reservationLocalTime;
        private string _pickupDateTime;
        private int _workQLogID;
        private string _notes = string.Empty;
        private string _actionType = string.Empty;
        private string _lastModifiedBy = string.Empty;
        private string _account = string.Empty;
        private string _lastModifiedDate;

        private string _vendor = string.Empty;
        /// <summary>
        /// QCI starts as "999" rather than empty, so a new WorkQueue reports and serializes
        /// QCI="999" until it is given another value.
        /// </summary>
        private string _qCI = "999";
        private string _lastProcessedBy = string.Empty;
        private string _crm = string.Empty;
        private string _createdBy = string.Empty;
        private string _createdDate;
        private string _status = string.Empty;
        private int _ascAccountID;
        private string _ascAccountSecureID;
        private int _ascVendorID;
        private string _ascVendorSecureID;
        private int _qualityCallsDefinitionsID;
        private string _qualityCallsDefinitionsSource = string.Empty;

        private string _reservationNumber = string.Empty;
        private string _reservationFrom = string.Empty;
        private string _priority = string.Empty;
        private int _priceLevelID;
        private string _priceLevel;
        private int _ascAccountManagerID;
        private string __ascAccountManager;
        private int _ascPaxID;
        private string _ascPax;
        private string _marketTier;

        private string _regionLevel1;
        private string _regionLevel2;
        private string _vehicleType;
        private int _lockedAssociateID;
        private string _lockedAssociateName = string.Empty;
        private bool _updateStatus;
        private string _meetingAndEventDesc = string.Empty;
        private bool _isColour;
        private int _rowBackGroundColor;
        private bool _isNotifications;
        private bool _iDriveVendor;
        private bool _myBizError;
        private bool _integratedVendor;
        #endregion

        #region Public Properties

        /// <summary>
        /// As an int attribute, WorkQID is always written by XmlSerializer, even at its default of
        /// 0, because value-type attributes have no null case to skip.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int WorkQID
        {
            get { return _workQID; }
            // The setter is the pattern that every notifying property in this class follows:
            // compare, store, then notify.
            set
            {
                // The guard skips both the store and the notification when the value is unchanged.
                // For example, setting WorkQID to 5 twice raises one notification, and setting it
                // to 0 on a new instance raises none.
                if (_workQID != value)
                {
                    _workQID = value;
                    // The string passed here must match the property name exactly, because
                    // listeners identify the changed property by this text alone.
                    OnPropertyChanged("WorkQID");
                }
            }

        }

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
        /// For strings, != compares contents, so assigning a different string object with the same
        /// characters does not notify. Assigning null over the initial "" does notify, because null
        /// and "" differ.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string Team
        {
            get { return _team; }
            set
            {
                if (_team != value)
                {
                    _team = value;
                    // base.OnPropertyChanged and the unqualified OnPropertyChanged used elsewhere
                    // reach the same method, because WorkQueue declares no override of it.
                    base.OnPropertyChanged("Team");
                }
            }
        }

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

        [XmlAttribute]
        [DataMember]
        public string Market
        {
            get { return _market; }
            set
            {
                if (_market != value)
                {
                    _market = value;
                    base.OnPropertyChanged("Market");
                }
            }
        }

        /// <summary>
        /// The value is stored in _acountType, but the notification carries the property name
        /// "AccountType", which is the name listeners see.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string AccountType
        {
            get { return _acountType; }
            set
            {
                if (_acountType != value)
                {
                    _acountType = value;
                    base.OnPropertyChanged("AccountType");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string AssignedTo
        {
            get { return _assignedTo; }
            set
            {
                if (_assignedTo != value)
                {
                    _assignedTo = value;
                    base.OnPropertyChanged("AssignedTo");
                }
            }
        }

        /// <summary>
        /// ReservationID is 0 until it is set. It is unrelated to ReservationSecureID and
        /// ReservationNumber, none of which updates the others.
        /// </summary>
        [XmlAttribute]
        [DataMember]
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
        /// This starts as null, so until a value is set XmlSerializer omits the ReservationSecureID
        /// attribute instead of writing an empty one.
        /// </summary>
        [XmlAttribute]
        [DataMember]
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
        /// Scheduled times are held as text with no format check. Any string is accepted, and two
        /// spellings of the same moment count as different values and raise a notification.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string ScheduledActionDateTime
        {
            get { return _scheduledActionDateTime; }
            set
            {
                if (_scheduledActionDateTime != value)
                {
                    _scheduledActionDateTime = value;
                    base.OnPropertyChanged("ScheduledActionDateTime");
                }
            }
        }

        /// <summary>
        /// OriginalActionDateTime is stored separately from ScheduledActionDateTime, so changing
        /// the scheduled time leaves the original one as it was.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string OriginalActionDateTime
        {
            get { return _originalActionDateTime; }
            set
            {
                if (_originalActionDateTime != value)
                {
                    _originalActionDateTime = value;
                    base.OnPropertyChanged("OriginalActionDateTime");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string ReservationLocalTime
        {
            get { return _reservationLocalTime; }
            set
            {
                if (_reservationLocalTime != value)
                {
                    _reservationLocalTime = value;
                    base.OnPropertyChanged("ReservationLocalTime");
                }
            }
        }

        /// <summary>
        /// Like the other date strings, PickupDateTime starts as null and is omitted from XML until
        /// it is set.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string PickupDateTime
        {
            get { return _pickupDateTime; }
            set
            {
                if (_pickupDateTime != value)
                {
                    _pickupDateTime = value;
                    base.OnPropertyChanged("PickupDateTime");
                }

            }
        }

        [XmlAttribute]
        [DataMember]
        public int WorkQLogID
        {
            get { return _workQLogID; }
            set
            {
                if (_workQLogID != value)
                {
                    _workQLogID = value;
                    base.OnPropertyChanged("WorkQLogID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string Notes
        {
            get { return _notes; }
            set
            {
                if (_notes != value)
                {
                    _notes = value;
                    base.OnPropertyChanged("Notes");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string ActionType
        {
            get { return _actionType; }
            set
            {
                if (_actionType != value)
                {
                    _actionType = value;
                    base.OnPropertyChanged("ActionType");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string LastModifiedBy
        {
            get { return _lastModifiedBy; }
            set
            {
                if (_lastModifiedBy != value)
                {
                    _lastModifiedBy = value;
                    base.OnPropertyChanged("LastModifiedBy");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public string Account
        {
            get { return _account; }
            set
            {
                if (_account != value)
                {
                    _account = value;
                    base.OnPropertyChanged("Account");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string Vendor
        {
            get { return _vendor; }
            set
            {
                if (_vendor != value)
                {
                    _vendor = value;
                    base.OnPropertyChanged("Vendor");
                }
            }
        }

        /// <summary>
        /// Because the field starts as "999", assigning "999" to a new instance is treated as no
        /// change and raises no notification.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string QCI
        {
            get { return _qCI; }
            set
            {
                if (_qCI != value)
                {
                    _qCI = value;
                    base.OnPropertyChanged("QCI");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string LastProcessedBy
        {
            get { return _lastProcessedBy; }
            set
            {
                if (_lastProcessedBy != value)
                {
                    _lastProcessedBy = value;
                    base.OnPropertyChanged("LastProcessedBy");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string CRM
        {
            get { return _crm; }
            set
            {
                if (_crm != value)
                {
                    _crm = value;
                    base.OnPropertyChanged("CRM");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (_createdBy != value)
                {
                    _createdBy = value;
                    base.OnPropertyChanged("CreatedBy");
                }
            }
        }

        /// <summary>
        /// LastModifiedDate and CreatedDate start as null, while LastModifiedBy and CreatedBy start
        /// as empty strings. A fresh instance therefore writes the two By attributes but not the
        /// two date attributes.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set
            {
                if (_lastModifiedDate != value)
                {
                    _lastModifiedDate = value;
                    base.OnPropertyChanged("LastModifiedDate");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (_createdDate != value)
                {
                    _createdDate = value;
                    base.OnPropertyChanged("CreatedDate");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    base.OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// AscAccountID and AscAccountSecureID are set independently, so a caller that changes one
        /// must set the other itself if both are meant to match.
        /// </summary>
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

        [XmlAttribute]
        [DataMember]
        public string AscAccountSecureID
        {
            get { return _ascAccountSecureID; }
            set
            {
                if (_ascAccountSecureID != value)
                {
                    _ascAccountSecureID = value;
                    OnPropertyChanged("AscAccountSecureID");
                }
            }
        }

        /// <summary>
        /// AscVendorID defaults to 0, and that 0 is written to XML like any other int attribute.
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

        [XmlAttribute]
        [DataMember]
        public int QualityCallsDefinitionsID
        {
            get { return _qualityCallsDefinitionsID; }
            set
            {
                if (_qualityCallsDefinitionsID != value)
                {
                    _qualityCallsDefinitionsID = value;
                    OnPropertyChanged("QualityCallsDefinitionsID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string QualityCallsDefinitionsSource
        {
            get { return _qualityCallsDefinitionsSource; }
            set
            {
                if (_qualityCallsDefinitionsSource != value)
                {
                    _qualityCallsDefinitionsSource = value;
                    OnPropertyChanged("QualityCallsDefinitionsSource");
                }
            }
        }

        /// <summary>
        /// ReservationNumber starts empty, unlike ReservationSecureID, so it is always present as
        /// an attribute.
        /// </summary>
        [XmlAttribute]
        [DataMember]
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

        [XmlAttribute]
        [DataMember]
        public string Priority
        {
            get { return _priority; }
            set
            {
                if (_priority != value)
                {
                    _priority = value;
                    OnPropertyChanged("Priority");
                }
            }
        }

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

        [XmlAttribute]
        [DataMember]
        public string PriceLevel
        {
            get { return _priceLevel; }
            set
            {
                if (_priceLevel != value)
                {
                    _priceLevel = value;
                    OnPropertyChanged("PriceLevel");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int AscAccountManagerID
        {
            get { return _ascAccountManagerID; }
            set
            {
                if (_ascAccountManagerID != value)
                {
                    _ascAccountManagerID = value;
                    OnPropertyChanged("AscAccountManagerID");
                }
            }
        }

        /// <summary>
        /// The notification name is "AscAccountManager" even though the backing field is
        /// __ascAccountManager, which carries a double underscore.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string AscAccountManager
        {
            get { return __ascAccountManager; }
            set
            {
                if (__ascAccountManager != value)
                {
                    __ascAccountManager = value;
                    OnPropertyChanged("AscAccountManager");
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
                    OnPropertyChanged("AscPaxID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string AscPax
        {
            get { return _ascPax; }
            set
            {
                if (_ascPax != value)
                {
                    _ascPax = value;
                    OnPropertyChanged("AscPax");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public string MarketTier
        {
            get { return _marketTier; }
            set
            {
                if (_marketTier != value)
                {
                    _marketTier = value;
                    OnPropertyChanged("MarketTier");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string RegionLevel1
        {
            get { return _regionLevel1; }
            set
            {
                if (_regionLevel1 != value)
                {
                    _regionLevel1 = value;
                    OnPropertyChanged("RegionLevel1");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string RegionLevel2
        {
            get { return _regionLevel2; }
            set
            {
                if (_regionLevel2 != value)
                {
                    _regionLevel2 = value;
                    OnPropertyChanged("RegionLevel2");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public string VehicleType
        {
            get { return _vehicleType; }
            set
            {
                if (_vehicleType != value)
                {
                    _vehicleType = value;
                    OnPropertyChanged("VehicleType");
                }
            }
        }

        /// <summary>
        /// LockedAssociateID and LockedAssociateName are stored independently. Clearing the ID to 0
        /// does not clear the name, which starts as an empty string.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int LockedAssociateID
        {
            get { return _lockedAssociateID; }
            set
            {
                if (_lockedAssociateID != value)
                {
                    _lockedAssociateID = value;
                    OnPropertyChanged("LockedAssociateID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string LockedAssociateName
        {
            get { return _lockedAssociateName; }
            set
            {
                if (_lockedAssociateName != value)
                {
                    _lockedAssociateName = value;
                    OnPropertyChanged("LockedAssociateName");
                }
            }
        }

        /// <summary>
        /// UpdateStatus is a plain flag that defaults to false. Setting it to false on a new
        /// instance raises no notification.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool UpdateStatus
        {
            get { return _updateStatus; }
            set
            {
                if (_updateStatus != value)
                {
                    _updateStatus = value;
                    OnPropertyChanged("UpdateStatus");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string MeetingAndEventDesc
        {
            get { return _meetingAndEventDesc; }
            set
            {
                if (_meetingAndEventDesc != value)
                {
                    _meetingAndEventDesc = value;
                    OnPropertyChanged("MeetingAndEventDesc");
                }
            }
        }

        /// <summary>
        /// IsColour and RowBackGroundColor are separate values, and nothing here makes one depend
        /// on the other.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IsColour
        {
            get { return _isColour; }
            set
            {
                if (_isColour != value)
                {
                    _isColour = value;
                    OnPropertyChanged("IsColour");
                }
            }

        }

        /// <summary>
        /// The colour is kept as a bare int with no range check, so any int value, including a
        /// negative one, is stored and serialized as given.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int RowBackGroundColor
        {
            get { return _rowBackGroundColor; }
            set
            {
                if (_rowBackGroundColor != value)
                {
                    _rowBackGroundColor = value;
                    OnPropertyChanged("RowBackGroundColor");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public bool IsNotifications
        {
            get { return _isNotifications; }
            set
            {
                if (_isNotifications != value)
                {
                    _isNotifications = value;
                    OnPropertyChanged("IsNotifications");
                }
            }
        }



        /// <summary>
        /// IDriveVendor defaults to false and serializes as a boolean attribute.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IDriveVendor
        {
            get { return _iDriveVendor; }
            set
            {
                if (_iDriveVendor != value)
                {
                    _iDriveVendor = value;
                    OnPropertyChanged("IDriveVendor");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public bool MyBizError
        {
            get { return _myBizError; }
            set
            {
                if (_myBizError != value)
                {
                    _myBizError = value;
                    base.OnPropertyChanged("MyBizError");
                }
            }
        }

        /// <summary>
        /// IntegratedVendor, like MyBizError, is a boolean attribute that defaults to false and
        /// notifies only when its value flips.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IntegratedVendor
        {
            get { return _integratedVendor; }
            set
            {
                if (_integratedVendor != value)
                {
                    _integratedVendor = value;
                    base.OnPropertyChanged("IntegratedVendor");
                }
            }
        }

        #endregion
    }
}
