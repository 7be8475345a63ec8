/*
 * Holds one traveler record: name, numeric ID and number, type, postal address, phone numbers,
 * email, relationship and a ResPreferencesCollection. Each property uses the same guarded setter
 * as the other entities, storing a new value and calling the inherited OnPropertyChanged only when
 * it differs from the stored one. Scalar properties become XML attributes and the preference
 * collection becomes nested content, while DataMember marks all of them for DataContractSerializer
 * as well.
 */
#region Using Directives
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Rezlink Traveler - more commonly known as "Associate"
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "Associate")]
    [DataContract]
    public class Associate : BaseBusinessEntity
    {
        /// <summary>
        /// Apart from the two fields initialized below, the string fields start as null and the
        /// ints start at zero, so an unset AssociateID and an ID of zero look the same.
        /// </summary>
        private string _associateName;
        private int _associateID;
        private int _associateNumber;
        private string _associateType;
        private string _address;
        private string _city;
        private string _state;
        private string _country;
        private string _postalCode;
        private string _phone;
        private string _cellPhone;
        private string _email;
        private string _relationship;
        /// <summary>
        /// Starts null because it has no initializer, so code must assign a collection before
        /// adding entries through the getter.
        /// </summary>
        private ResPreferencesCollection _resPreferencesCollection;
        /// <summary>
        /// _stateAbbreviation and _countryCode2 start as empty strings instead of null, so their
        /// getters return non-null text until null is assigned, and XmlSerializer, which leaves out
        /// attributes whose string value is null, writes them even when they were never set.
        /// </summary>
        private string _stateAbbreviation = string.Empty;
        private string _countryCode2 = string.Empty;

        #region XML Properties
        [XmlAttribute]
        [DataMember]
        public string AssociateName
        {
            get { return _associateName; }
            set
            {
                if (_associateName == value) return;
                _associateName = value;
                OnPropertyChanged(nameof(AssociateName));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int AssociateID
        {
            get { return _associateID; }
            set
            {
                if (_associateID == value) return;
                _associateID = value;
                OnPropertyChanged(nameof(AssociateID));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int AssociateNumber
        {
            get { return _associateNumber; }
            set
            {
                if (_associateNumber == value) return;
                _associateNumber = value;
                OnPropertyChanged(nameof(AssociateNumber));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string AssociateType
        {
            get { return _associateType; }
            set
            {
                if (_associateType == value) return;
                _associateType = value;
                OnPropertyChanged(nameof(AssociateType));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string Address
        {
            get { return _address; }
            set
            {
                if (_address == value) return;
                _address = value;
                OnPropertyChanged(nameof(Address));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string City
        {
            get { return _city; }
            set
            {
                if (_city == value) return;
                _city = value;
                OnPropertyChanged(nameof(City));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string State
        {
            get { return _state; }
            set
            {
                if (_state == value) return;
                _state = value;
                OnPropertyChanged(nameof(State));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string StateAbbreviation
        {
            get { return _stateAbbreviation; }
            set
            {
                // Assigning null here replaces the empty starting value and counts as a change,
                // because null and an empty string are not equal under ==.
                if (_stateAbbreviation == value) return;
                _stateAbbreviation = value;
                OnPropertyChanged(nameof(StateAbbreviation));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string Country
        {
            get { return _country; }
            set
            {
                if (_country == value) return;
                _country = value;
                OnPropertyChanged(nameof(Country));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string CountryCode2
        {
            get { return _countryCode2; }
            set
            {
                if (_countryCode2 == value) return;
                _countryCode2 = value;
                OnPropertyChanged(nameof(CountryCode2));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string PostalCode
        {
            get { return _postalCode; }
            set
            {
                if (_postalCode == value) return;
                _postalCode = value;
                OnPropertyChanged(nameof(PostalCode));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string Phone
        {
            get { return _phone; }
            set
            {
                if (_phone == value) return;
                _phone = value;
                OnPropertyChanged(nameof(Phone));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string CellPhone
        {
            get { return _cellPhone; }
            set
            {
                if (_cellPhone == value) return;
                _cellPhone = value;
                OnPropertyChanged(nameof(CellPhone));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email == value) return;
                _email = value;
                OnPropertyChanged(nameof(Email));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string Relationship
        {
            get { return _relationship; }
            set
            {
                if (_relationship == value) return;
                _relationship = value;
                OnPropertyChanged(nameof(Relationship));
            }
        }
        /// <summary>
        /// XmlArrayItem writes the collection's entries as child items inside a wrapper element
        /// named after the property, unlike the scalar members, which become attributes.
        /// </summary>
        [XmlArrayItem]
        [DataMember]
        public ResPreferencesCollection ResPreferencesCollection
        {
            get { return _resPreferencesCollection; }
            set
            {
                // Only replacing the collection object goes through this setter; adding to or
                // removing from the current collection never reaches it, so such edits raise no
                // notification from this class.
                if (_resPreferencesCollection == value) return;
                _resPreferencesCollection = value;
                OnPropertyChanged(nameof(ResPreferencesCollection));
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The empty constructor leaves every field at its initializer or default; XmlSerializer
        /// needs a public parameterless constructor to create the object while reading XML.
        /// </summary>
        public Associate()
        {
        }
        #endregion
    }
}
