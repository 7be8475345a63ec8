/*
 * Carries one preference row for a reservation as a serializable entity. It flattens primary
 * preference fields, one detail record's ID, code and value, reservation reference fields and
 * audit stamps into a single object. Each property is a private backing field with a getter and a
 * setter. The setter stores the new value and calls the inherited OnPropertyChanged with the
 * property's own name, but only when the value differs from the stored one. Every property is
 * marked for both DataContract and XmlSerializer and is written as an XML attribute, and
 * ResPreferencesCollection groups these objects into one XML string.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Carrying DataContract, Serializable and XmlRoot together lets this one type travel through
    /// DataContractSerializer, binary field serialization and XmlSerializer. The members marked
    /// DataMember are the ones the data contract includes.
    /// </summary>
    [DataContract]
    [Serializable]
    [XmlRoot]
    public class ResPreferences : BaseBusinessEntity
    {
        #region Changeable Properties

        #region Primary Fields

        /// <summary>
        /// Every backing field starts at its type's default: 0 for ints, false for bools, null for
        /// strings and DateTime.MinValue for dates. A fresh instance reports these values until a
        /// setter or a deserializer replaces them.
        /// </summary>
        private int _preferencesID;
        [DataMember]
        [XmlAttribute]
        public int PreferencesID
        {
            get { return _preferencesID; }
            set
            {
                // The guard skips both the assignment and the notification when the incoming value
                // equals the stored one. Setting PreferencesID to 0 on a new instance raises
                // nothing, while changing 0 to 42 stores 42 and raises one notification.
                if (_preferencesID != value)
                {
                    _preferencesID = value;
                    // The literal must match the property's name; renaming PreferencesID without
                    // updating this string would notify under the old name.
                    OnPropertyChanged("PreferencesID");
                }
            }
        }

        /// <summary>
        /// ReservationID and PreferencesID are plain ints with no link checked between them, so 0,
        /// negative and duplicate values are all accepted.
        /// </summary>
        private int _reservationID;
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

        private string _preferenceCode;
        [DataMember]
        [XmlAttribute]
        public string PreferenceCode
        {
            get { return _preferenceCode; }
            set
            {
                // String != compares by content, so assigning an equal string from another source
                // raises nothing. Null and an empty string differ, though: setting "" over null
                // stores it and notifies.
                if (_preferenceCode != value)
                {
                    _preferenceCode = value;
                    OnPropertyChanged("PreferenceCode");
                }
            }
        }

        private int _entityID;
        [DataMember]
        [XmlAttribute]
        public int EntityID
        {
            get { return _entityID; }
            set
            {
                if (_entityID != value)
                {
                    _entityID = value;
                    OnPropertyChanged("EntityID");
                }
            }
        }

        private string _entityType;
        [DataMember]
        [XmlAttribute]
        public string EntityType
        {
            get { return _entityType; }
            set
            {
                if (_entityType != value)
                {
                    _entityType = value;
                    OnPropertyChanged("EntityType");
                }
            }
        }

        private string _associateName;
        [DataMember]
        [XmlAttribute]
        public string AssociateName
        {
            get { return _associateName; }
            set
            {
                if (_associateName != value)
                {
                    _associateName = value;
                    OnPropertyChanged("AssociateName");
                }
            }
        }

        private string _accountAssociateName;
        [DataMember]
        [XmlAttribute]
        public string AccountAssociateName
        {
            get { return _accountAssociateName; }
            set
            {
                if (_accountAssociateName != value)
                {
                    _accountAssociateName = value;
                    OnPropertyChanged("AccountAssociateName");
                }
            }
        }
        private string _associateRelationshipType;
        [DataMember]
        [XmlAttribute]
        public string AssociateRelationshipType
        {
            get { return _associateRelationshipType; }
            set
            {
                if (_associateRelationshipType != value)
                {
                    _associateRelationshipType = value;
                    OnPropertyChanged("AssociateRelationshipType");
                }
            }
        }

        /// <summary>
        /// The secondary entity, associate and related members mirror the primary entity and
        /// associate fields but are stored and notified independently. Nothing here links a
        /// secondary ID to its name or type.
        /// </summary>
        private int _secondaryEntityID;
        [DataMember]
        [XmlAttribute]
        public int SecondaryEntityID
        {
            get { return _secondaryEntityID; }
            set
            {
                if (_secondaryEntityID != value)
                {
                    _secondaryEntityID = value;
                    OnPropertyChanged("SecondaryEntityID");
                }
            }
        }

        private string _secondaryEntityType;
        [DataMember]
        [XmlAttribute]
        public string SecondaryEntityType
        {
            get { return _secondaryEntityType; }
            set
            {
                if (_secondaryEntityType != value)
                {
                    _secondaryEntityType = value;
                    OnPropertyChanged("SecondaryEntityType");
                }
            }
        }
        /// <summary>
        /// The property name uses a capital S in RelationShip, unlike AssociateRelationshipType.
        /// XML attributes and data members take this exact spelling, so serialized data must use it
        /// too.
        /// </summary>
        private string _secondaryRelationShipType;
        [DataMember]
        [XmlAttribute]
        public string SecondaryRelationShipType
        {
            get { return _secondaryRelationShipType; }
            set
            {
                if (_secondaryRelationShipType != value)
                {
                    _secondaryRelationShipType = value;
                    OnPropertyChanged("SecondaryRelationShipType");
                }
            }
        }

        /// <summary>
        /// PreferenceValue is held as a string while PreferenceValueMax is an int. The setters
        /// neither parse nor compare them, so any string and any int are accepted together.
        /// </summary>
        private string _preferenceValue;
        [DataMember]
        [XmlAttribute]
        public string PreferenceValue
        {
            get { return _preferenceValue; }
            set
            {
                if (_preferenceValue != value)
                {
                    _preferenceValue = value;
                    OnPropertyChanged("PreferenceValue");
                }
            }
        }

        private int _preferenceValueMax;
        [DataMember]
        [XmlAttribute]
        public int PreferenceValueMax
        {
            get { return _preferenceValueMax; }
            set
            {
                if (_preferenceValueMax != value)
                {
                    _preferenceValueMax = value;
                    OnPropertyChanged("PreferenceValueMax");
                }
            }
        }

        private bool _required;
        [DataMember]
        [XmlAttribute]
        public bool Required
        {
            get { return _required; }
            set
            {
                if (_required != value)
                {
                    _required = value;
                    OnPropertyChanged("Required");
                }
            }
        }


        /// <summary>
        /// Override is a legal property name because C# reserves the keyword only in lowercase. Its
        /// attributes are listed in the opposite order from the other properties, which does not
        /// change how it serializes.
        /// </summary>
        private bool _override;
        [XmlAttribute]
        [DataMember]
        public bool Override
        {
            get { return _override; }
            set
            {
                if (_override != value)
                {
                    _override = value;
                    OnPropertyChanged("Override");
                }
            }
        }

        /// <summary>
        /// XmlSerializer writes this DateTime as an xs:dateTime attribute value, and an unset date
        /// serializes as DateTime.MinValue rather than being left out.
        /// </summary>
        private DateTime _effectiveDate;
        [DataMember]
        [XmlAttribute]
        public DateTime EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                // DateTime != compares ticks only and ignores Kind. Assigning the same moment with
                // a different Kind therefore neither replaces the stored value nor raises a
                // notification.
                if (_effectiveDate != value)
                {
                    _effectiveDate = value;
                    OnPropertyChanged("EffectiveDate");
                }
            }
        }

        /// <summary>
        /// The setters do not check EndDate against EffectiveDate, so any ordering of the two dates
        /// is stored as given.
        /// </summary>
        private DateTime _endDate;
        [DataMember]
        [XmlAttribute]
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate != value)
                {
                    _endDate = value;
                    OnPropertyChanged("EndDate");
                }
            }
        }

        /// <summary>
        /// ActiveFlag is only stored and notified; it does not gate any other setter, so inactive
        /// rows stay fully editable.
        /// </summary>
        private bool _activeFlag;
        [DataMember]
        [XmlAttribute]
        public bool ActiveFlag
        {
            get { return _activeFlag; }
            set
            {
                if (_activeFlag != value)
                {
                    _activeFlag = value;
                    OnPropertyChanged("ActiveFlag");
                }
            }
        }

        private bool _isFromInterestedParties;
        [DataMember]
        [XmlAttribute]
        public bool IsFromInterestedParties
        {
            get { return _isFromInterestedParties; }
            set
            {
                if (_isFromInterestedParties != value)
                {
                    _isFromInterestedParties = value;
                    OnPropertyChanged("IsFromInterestedParties");
                }
            }
        }

        /// <summary>
        /// OffSetHours accepts any int, negative values included, and nothing in this class applies
        /// it to the dates.
        /// </summary>
        private int _offSetHours;
        [DataMember]
        [XmlAttribute]
        public int OffSetHours
        {
            get { return _offSetHours; }
            set
            {
                if (_offSetHours != value)
                {
                    _offSetHours = value;
                    OnPropertyChanged("OffSetHours");
                }
            }
        }

        private int _secondaryAssociateID;
        [DataMember]
        [XmlAttribute]
        public int SecondaryAssociateID
        {
            get { return _secondaryAssociateID; }
            set
            {
                if (_secondaryAssociateID != value)
                {
                    _secondaryAssociateID = value;
                    OnPropertyChanged("SecondaryAssociateID");
                }
            }
        }

        private string _secondaryAssociateName;
        [DataMember]
        [XmlAttribute]
        public string SecondaryAssociateName
        {
            get { return _secondaryAssociateName; }
            set
            {
                if (_secondaryAssociateName != value)
                {
                    _secondaryAssociateName = value;
                    OnPropertyChanged("SecondaryAssociateName");
                }
            }
        }

        private int _secondaryRelatedID;
        [DataMember]
        [XmlAttribute]
        public int SecondaryRelatedID
        {
            get { return _secondaryRelatedID; }
            set
            {
                if (_secondaryRelatedID != value)
                {
                    _secondaryRelatedID = value;
                    OnPropertyChanged("SecondaryRelatedID");
                }
            }
        }

        private string _secondaryRelatedName;
        [DataMember]
        [XmlAttribute]
        public string SecondaryRelatedName
        {
            get { return _secondaryRelatedName; }
            set
            {
                if (_secondaryRelatedName != value)
                {
                    _secondaryRelatedName = value;
                    OnPropertyChanged("SecondaryRelatedName");
                }
            }
        }



        #endregion

        #region PreferencesDetail fields

        /// <summary>
        /// This region copies the key, code and value that ResPreferencesDetail also carries, so
        /// one row can hold a preference and a single detail together. Values here are not kept in
        /// step with any ResPreferencesDetail instance.
        /// </summary>
        private int _preferencesDetailID;
        [DataMember]
        [XmlAttribute]
        public int PreferencesDetailID
        {
            get { return _preferencesDetailID; }
            set
            {
                if (_preferencesDetailID != value)
                {
                    _preferencesDetailID = value;
                    OnPropertyChanged("PreferencesDetailID");
                }
            }
        }

        private string _detailCode;
        [DataMember]
        [XmlAttribute]
        public string DetailCode
        {
            get { return _detailCode; }
            set
            {
                if (_detailCode != value)
                {
                    _detailCode = value;
                    OnPropertyChanged("DetailCode");
                }
            }
        }

        private string _detailValue;
        [DataMember]
        [XmlAttribute]
        public string DetailValue
        {
            get { return _detailValue; }
            set
            {
                if (_detailValue != value)
                {
                    _detailValue = value;
                    OnPropertyChanged("DetailValue");
                }
            }
        }



        #endregion

        #region Reservation  ref fields

        /// <summary>
        /// Reservation reference fields ride along with the preference for serialization and do not
        /// affect any other property when set.
        /// </summary>
        private string _deliveryAddress;
        [DataMember]
        [XmlAttribute]
        public string DeliveryAddress
        {
            get { return _deliveryAddress; }
            set
            {
                if (_deliveryAddress != value)
                {
                    _deliveryAddress = value;
                    OnPropertyChanged("DeliveryAddress");
                }
            }
        }

        private string _market;
        [DataMember]
        [XmlAttribute]
        public string Market
        {
            get { return _market; }
            set
            {
                if (_market != value)
                {
                    _market = value;
                    OnPropertyChanged("Market");
                }
            }
        }

        #endregion

        #region Audit Fields

        /// <summary>
        /// Audit members are ordinary settable properties. Nothing in this class fills CreatedBy,
        /// CreatedDate, LastModifiedBy or LastModifiedDate automatically, so they hold whatever a
        /// caller or a deserializer supplies.
        /// </summary>
        private string _createdBy;
        [DataMember]
        [XmlAttribute]
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (_createdBy != value)
                {
                    _createdBy = value;
                    OnPropertyChanged("CreatedBy");
                }
            }
        }


        private DateTime _createdDate;
        [DataMember]
        [XmlAttribute]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (_createdDate != value)
                {
                    _createdDate = value;
                    OnPropertyChanged("CreatedDate");
                }
            }
        }

        private string _lastModifiedBy;
        [DataMember]
        [XmlAttribute]
        public string LastModifiedBy
        {
            get { return _lastModifiedBy; }
            set
            {
                if (_lastModifiedBy != value)
                {
                    _lastModifiedBy = value;
                    OnPropertyChanged("LastModifiedBy");
                }
            }
        }

        private DateTime _lastModifiedDate;
        [DataMember]
        [XmlAttribute]
        public DateTime LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set
            {
                if (_lastModifiedDate != value)
                {
                    _lastModifiedDate = value;
                    OnPropertyChanged("LastModifiedDate");
                }
            }
        }

        #endregion

        /// <summary>
        /// IsNotificationSent and SendNotifications are separate flags with separate backing
        /// fields, and setting one never changes the other.
        /// </summary>
        private bool _isNotificationSent;
        [DataMember]
        [XmlAttribute]
        public bool IsNotificationSent
        {
            get { return _isNotificationSent; }
            set
            {
                if (_isNotificationSent != value)
                {
                    _isNotificationSent = value;
                    OnPropertyChanged("IsNotificationSent");
                }
            }
        }

        #endregion

        /// <summary>
        /// Unlike every other flag here, this one starts true through its field initializer, and
        /// that initial value raises no notification. DataContractSerializer skips constructors, so
        /// it leaves the field false when the incoming data has no SendNotifications member.
        /// XmlSerializer runs the constructor, so a missing attribute leaves it true.
        /// </summary>
        private bool _sendNotifications = true; 
        [XmlAttribute]
        [DataMember]
        public bool SendNotifications
        {
            get { return _sendNotifications; }
            set
            {
                if (_sendNotifications != value)
                {
                    _sendNotifications = value;
                    OnPropertyChanged("SendNotifications");
                }
            }
        }
    }
}
