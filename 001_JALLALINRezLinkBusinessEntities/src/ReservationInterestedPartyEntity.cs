/*
 * Models one party linked to a reservation, with account, associate and contact fields, and a
 * collection of such parties that can be written out as XML. Each property setter stores a new
 * value and calls OnPropertyChanged from BaseBusinessEntity with the property's name, but only
 * when the value actually differs, so assigning the current value raises nothing. Every property
 * carries DataMember and XmlAttribute, so both the data-contract and XML serializers see it, the
 * latter as an attribute rather than a child element. ValidateUserProfileDetails is the only
 * logic, and it checks just the scenario and the account ID.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Entity for one interested party; the class declares no constructor, so a new instance holds
    /// zeros, nulls and false, except ActiveFlag, which starts true.
    /// </summary>
    [Serializable()]
	[DataContract]
    [XmlRoot(ElementName = "ReservationInterestedParties")]
    public class ReservationInterestedParties : BaseBusinessEntity
	{
        #region Private Memebers

        /// <summary>
        /// Backing fields are not serialized themselves; only the public properties marked
        /// DataMember and XmlAttribute are, so renaming a property changes its serialized name.
        /// </summary>
        int _accountID;
        int _reservationID;
        int _associateRelationshipID;
        string _associateRelationshipType;
        int _accountAssociateID;
        int _accountAssociateNumber;
        string _phone;
        string _cellPhone;
        string _fax;
        string _email;
        string _accountAssociateName;
        string _accountAssociateLastName;
        string _interestedPartySource;
        bool _isWebsiteRegistrationEmail;
        int _websiteUserID;      

        #endregion

        #region Public Properties
        [DataMember]
        [XmlAttribute]
        public int AccountID 
        {
            get { return _accountID; }
            set 
            {
                // The comparison guards the notification: with an ID of 5, assigning 5 again
                // changes nothing and raises no event, while assigning 6 stores it and raises
                // AccountID. Every setter below follows this pattern.
                if (_accountID != value)
                {
                    _accountID = value;
                    OnPropertyChanged("AccountID");
                }
            }
        }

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

        [DataMember]
        [XmlAttribute]
        public int AssociateRelationshipID
        {
            get { return _associateRelationshipID; }
            set 
            {
                if (_associateRelationshipID != value)
                {
                    _associateRelationshipID = value;
                    OnPropertyChanged("AssociateRelationshipID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string AssociateRelationshipType
        {
            get { return _associateRelationshipType; }
            set 
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises no notification; null and the empty string differ, so moving
                // between them does raise one.
                if (_associateRelationshipType != value)
                {
                    _associateRelationshipType = value;
                    OnPropertyChanged("AssociateRelationshipType");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int AccountAssociateID
        {
            get { return _accountAssociateID; }
            set 
            {
                if (_accountAssociateID != value)
                {
                    _accountAssociateID = value;
                    OnPropertyChanged("AccountAssociateID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int AccountAssociateNumber
        {
            get { return _accountAssociateNumber; }
            set 
            {
                if (_accountAssociateNumber != value)
                {
                    _accountAssociateNumber = value;
                    OnPropertyChanged("AccountAssociateNumber");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Phone
        {
            get { return _phone; }
            set 
            {
                if (_phone != value)
                {
                    _phone = value;
                    OnPropertyChanged("Phone");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string CellPhone
        {
            get { return _cellPhone; }
            set 
            {
                if (_cellPhone != value)
                {
                    _cellPhone = value;
                    OnPropertyChanged("CellPhone");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Fax
        {
            get { return _fax; }
            set 
            {
                if (_fax != value)
                {
                    _fax = value;
                    OnPropertyChanged("Fax");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Email
        {
            get { return _email; }
            set 
            {
                if (_email != value)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }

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

        [DataMember]
        [XmlAttribute]
        public string AccountAssociateLastName
        {
            get { return _accountAssociateLastName; }
            set 
            {
                if (_accountAssociateLastName != value)
                {
                    _accountAssociateLastName = value;
                    OnPropertyChanged("AccountAssociateLastName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string InterestedPartySource
        {
            get { return _interestedPartySource; }
            set
            {
                if (_interestedPartySource != value)
                {
                    _interestedPartySource = value;
                    OnPropertyChanged("InterestedPartySource");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public bool IsWebsiteRegistrationEmail
        {
            get { return _isWebsiteRegistrationEmail; }
            set
            {
                if (_isWebsiteRegistrationEmail != value)
                {
                    _isWebsiteRegistrationEmail = value;
                    OnPropertyChanged("IsWebsiteRegistrationEmail");
                }
            }
        }

        /// <summary>
        /// Gets or sets the WebsiteUserID.
        /// </summary>
        /// <value>The WebsiteUserID.</value>
        [DataMember]
        [XmlAttribute]
        public int WebsiteUserID
        {
            get { return _websiteUserID; }
            set
            {
                if (_websiteUserID != value)
                {
                    _websiteUserID = value;
                    OnPropertyChanged("WebsiteUserID");
                }
            }
        }


        /// <summary>
        /// Gets or sets the ActiveFlag.
        /// </summary>
        /// <value>The ActiveFlag.</value>
        [DataMember]
        [XmlAttribute]
        public bool ActiveFlag
        {
            // Reads the field declared after the methods; its initializer runs when the instance
            // is built, so a fresh entity reports true, and setting true on it raises no
            // notification.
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
        #endregion
                
        #region Public Methods

        /// <summary>
        /// Returns true only when scenario equals one of the four listed ProfileType values and
        /// AccountID is zero or more. For example, ProfileType.Pilot with AccountID 0 gives true,
        /// the same scenario with AccountID -1 gives false, and any other scenario gives false
        /// whatever the ID; no other field is checked.
        /// </summary>
        public bool ValidateUserProfileDetails(string scenario)
        {
            bool validateProfileDetails = false;

            if (ProfileType.AccountPax == scenario || ProfileType.BillingAgent == scenario ||
                       ProfileType.Pilot == scenario || ProfileType.AccountBookingAgent == scenario)
            {
                // The result starts as passing once the scenario matches, and the account check
                // below can only turn it back off.
                validateProfileDetails = true;
                // Zero counts as valid here because only negative IDs fail.
                if (AccountID < 0)
                {
                    validateProfileDetails = false;
                }                
            }
            return validateProfileDetails;
        }

        #endregion
        /// <summary>
        /// Initialized to true so a party is active by default; it sits after the methods, but
        /// field position does not change when initializers run.
        /// </summary>
        bool _activeFlag = true;

       
    }



    /// <summary>
    /// Collection of Reservation Interested Parties class
    /// </summary>
    [Serializable()]
    [CollectionDataContract]
    [XmlRoot("ReservationInterestedPartiesCollection")]
    public class ReservationInterestedPartiesCollection : System.Collections.ObjectModel.Collection<ReservationInterestedParties>
    {
        /// <summary>
        /// Method to Convert ReservationInterestedPartiesCollection Object to XML String
        /// </summary>
        public string ToXmlString()
        {
            // The helper receives the collection itself and returns a StringBuilder, which is
            // turned into the returned string; items go in as they are, including any nulls or
            // duplicates, which Collection<T> allows.
            StringBuilder sb = XmlSerializerDeserializer.GetSerializedXmlString(this);
            return sb.ToString();
        }
    }

}
