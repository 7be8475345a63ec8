/*
 * Holds one address-book entry as a set of change-notifying properties, and wraps a list of
 * entries in a collection that can be turned into XML text. Every property follows the same
 * pattern: a private backing field, a getter that returns it, and a setter that stores the new
 * value and calls OnPropertyChanged from BaseBusinessEntity with the property's name only when the
 * value actually differs. Each property carries both XmlAttribute and DataMember, so one object
 * can go through XmlSerializer as a flat element of attributes or through a data-contract
 * serializer as data members. The collection adds no state of its own: its ToXmlString hands the
 * whole list to XmlSerializerDeserializer and returns the text form of the result.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.PropertyChangedInterface;
using JALLALIN.RezLink.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The class declares no constructor, so the compiler supplies the public parameterless one
    /// that XmlSerializer needs. No field has an initializer, so a new entry starts with null
    /// strings, zero numbers and false flags.
    /// </summary>
    [Serializable]
    [XmlRoot]
    [DataContract]
    public class AddressBook : BaseBusinessEntity
    {
        /// <summary>
        /// These are the backing fields, one per public property. In this class they are read and
        /// written only through the matching properties, so a new field needs the same property
        /// pattern before it is serialized or reported through OnPropertyChanged.
        /// </summary>
        private int _addressBookID;
        private string _addressCategory;
        private string _addressType;
        private string _country;
        private string _countryCode2;
        private string _addressName;
        private string _addressLine1;
        private string _addressLine2;
        private string _addressLine3;
        private string _addressLine4;
        /// <summary>
        /// _cityID stays 0 until it is set, and nothing here treats 0 as special, so callers cannot
        /// tell an unset city ID from a real 0.
        /// </summary>
        private int _cityID;
        private string _city;
        private string _stateAbbreviation;
        private string _state;
        private string _postal;
        private string _airportCode3;
        private string _airportCode4;
        private string _website;
        private string _phone1;
        private string _phone2;
        private string _fax;
        private string _email;
        private int _marketID;
        private string _marketName;
        private string _marketTier;
        /// <summary>
        /// Both coordinates default to 0.0, so from these fields alone an entry with no coordinates
        /// looks the same as one at latitude 0, longitude 0.
        /// </summary>
        private double _longitude;
        private double _latitude;
        private int _timeZoneID;
        private string _timeZoneName;
        private bool _daylightSavingsTime;
        private bool _isVerifySuccessfull;
        private bool _activeFlag;
        private string _trainStationCode;
        private string _fboAirportName;
        private int _saveAddressBookOption;
        private int _passengerID;
        private int _accountID;
        private bool _isMeetLocation;
        private bool _isDefaultMeet;
        private int _runCount;
        private bool _remoteAddress;
        private string _primarySecondaryAirport;
        private bool _primaryCity;
        private bool _noMeetLocationAutomation;
        private string _googlePlaceID;

        /// <summary>
        /// An int compares by value, so writing the current ID again does nothing and sends no
        /// notification. Writing 5 over 0 stores 5 and calls OnPropertyChanged with
        /// "AddressBookID".
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int AddressBookID
        {
            get { return _addressBookID; }
            set
            {
                if (_addressBookID != value)
                {
                    _addressBookID = value;
                    // The name is a string literal that the compiler does not check against the
                    // property, so renaming the property means editing this literal to match. The
                    // same holds for every setter in the file.
                    OnPropertyChanged("AddressBookID");
                }
            }
        }

        /// <summary>
        /// The string setters all share this rule. C# string != compares contents, not references,
        /// so assigning an equal string built elsewhere skips the notification. Null and the empty
        /// string count as different, so switching between them does notify.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string AddressCategory
        {
            get { return _addressCategory; }
            set
            {
                // No trimming or case folding happens before the comparison, so "Home" over "home"
                // counts as a change and is stored as given.
                if (_addressCategory != value)
                {
                    _addressCategory = value;
                    OnPropertyChanged("AddressCategory");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string AddressType
        {
            get { return _addressType; }
            set
            {
                if (_addressType != value)
                {
                    _addressType = value;
                    OnPropertyChanged("AddressType");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string Country
        {
            get { return _country; }
            set
            {
                if (_country != value)
                {
                    _country = value;
                    OnPropertyChanged("Country");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string CountryCode2
        {
            get { return _countryCode2; }
            set
            {
                if (_countryCode2 != value)
                {
                    _countryCode2 = value;
                    OnPropertyChanged("CountryCode2");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string AddressName
        {
            get { return _addressName; }
            set
            {
                if (_addressName != value)
                {
                    _addressName = value;
                    OnPropertyChanged("AddressName");
                }
            }
        }

        /// <summary>
        /// The four address lines are independent of each other. Nothing here shifts, trims or
        /// joins them, so a blank AddressLine2 with a filled AddressLine3 is stored exactly as
        /// given.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string AddressLine1
        {
            get { return _addressLine1; }
            set
            {
                if (_addressLine1 != value)
                {
                    _addressLine1 = value;
                    OnPropertyChanged("AddressLine1");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string AddressLine2
        {
            get { return _addressLine2; }
            set
            {
                if (_addressLine2 != value)
                {
                    _addressLine2 = value;
                    OnPropertyChanged("AddressLine2");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string AddressLine3
        {
            get { return _addressLine3; }
            set
            {
                if (_addressLine3 != value)
                {
                    _addressLine3 = value;
                    OnPropertyChanged("AddressLine3");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string AddressLine4
        {
            get { return _addressLine4; }
            set
            {
                if (_addressLine4 != value)
                {
                    _addressLine4 = value;
                    OnPropertyChanged("AddressLine4");
                }
            }
        }

        /// <summary>
        /// CityID and City are separate fields with no link kept between them. Changing one neither
        /// updates nor clears the other, so keeping them consistent is up to the caller.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int CityID
        {
            get { return _cityID; }
            set
            {
                if (_cityID != value)
                {
                    _cityID = value;
                    OnPropertyChanged("CityID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string City
        {
            get { return _city; }
            set
            {
                if (_city != value)
                {
                    _city = value;
                    OnPropertyChanged("City");
                }
            }
        }

        /// <summary>
        /// StateAbbreviation and State are likewise unlinked. Setting one leaves the other as it
        /// was.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string StateAbbreviation
        {
            get { return _stateAbbreviation; }
            set
            {
                if (_stateAbbreviation != value)
                {
                    _stateAbbreviation = value;
                    OnPropertyChanged("StateAbbreviation");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged("State");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string Postal
        {
            get { return _postal; }
            set
            {
                if (_postal != value)
                {
                    _postal = value;
                    OnPropertyChanged("Postal");
                }
            }
        }

        /// <summary>
        /// AirportCode3 and AirportCode4 are stored as free text. No length or format check is
        /// applied to either.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string AirportCode3
        {
            get { return _airportCode3; }
            set
            {
                if (_airportCode3 != value)
                {
                    _airportCode3 = value;
                    OnPropertyChanged("AirportCode3");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string AirportCode4
        {
            get { return _airportCode4; }
            set
            {
                if (_airportCode4 != value)
                {
                    _airportCode4 = value;
                    OnPropertyChanged("AirportCode4");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string Website
        {
            get { return _website; }
            set
            {
                if (_website != value)
                {
                    _website = value;
                    OnPropertyChanged("Website");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string Phone1
        {
            get { return _phone1; }
            set
            {
                if (_phone1 != value)
                {
                    _phone1 = value;
                    OnPropertyChanged("Phone1");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string Phone2
        {
            get { return _phone2; }
            set
            {
                if (_phone2 != value)
                {
                    _phone2 = value;
                    OnPropertyChanged("Phone2");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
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

        [XmlAttribute]
        [DataMember]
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

        /// <summary>
        /// MarketID, MarketName and MarketTier are stored independently. Changing the ID does not
        /// clear the name or tier.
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

        [XmlAttribute]
        [DataMember]
        public string MarketName
        {
            get { return _marketName; }
            set
            {
                if (_marketName != value)
                {
                    _marketName = value;
                    OnPropertyChanged("MarketName");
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

        /// <summary>
        /// Doubles compare with !=, which gives two edge cases. Assigning NaN over NaN still counts
        /// as a change and notifies every time, because NaN is unequal to itself. Assigning 0.0
        /// over -0.0 counts as no change and keeps the old sign.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public double Longitude
        {
            get { return _longitude; }
            set
            {
                if (_longitude != value)
                {
                    _longitude = value;
                    OnPropertyChanged("Longitude");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public double Latitude
        {
            get { return _latitude; }
            set
            {
                if (_latitude != value)
                {
                    _latitude = value;
                    OnPropertyChanged("Latitude");
                }
            }
        }

        /// <summary>
        /// TimeZoneID, TimeZoneName and DaylightSavingsTime are kept as three separate values.
        /// Nothing here derives one from another.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int TimeZoneID
        {
            get { return _timeZoneID; }
            set
            {
                if (_timeZoneID != value)
                {
                    _timeZoneID = value;
                    OnPropertyChanged("TimeZoneID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string TimeZoneName
        {
            get { return _timeZoneName; }
            set
            {
                if (_timeZoneName != value)
                {
                    _timeZoneName = value;
                    OnPropertyChanged("TimeZoneName");
                }
            }
        }

        /// <summary>
        /// A bool setter notifies only on a real flip. Setting true twice in a row reports once, on
        /// the first call.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool DaylightSavingsTime
        {
            get { return _daylightSavingsTime; }
            set
            {
                if (_daylightSavingsTime != value)
                {
                    _daylightSavingsTime = value;
                    OnPropertyChanged("DaylightSavingsTime");
                }
            }
        }

        /// <summary>
        /// The property name, spelling included, is used as both the XML attribute name and the
        /// data member name. Renaming it would change the serialized form.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IsVerifySuccessfull
        {
            get { return _isVerifySuccessfull; }
            set
            {
                if (_isVerifySuccessfull != value)
                {
                    _isVerifySuccessfull = value;
                    OnPropertyChanged("IsVerifySuccessfull");
                }
            }
        }

        /// <summary>
        /// On a new AddressBook this flag starts false, unlike AddressSpecialInstructions, whose
        /// active flag starts true.
        /// </summary>
        [XmlAttribute]
        [DataMember]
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

        [XmlAttribute]
        [DataMember]
        public string TrainStationCode
        {
            get { return _trainStationCode; }
            set
            {
                if (_trainStationCode != value)
                {
                    _trainStationCode = value;
                    OnPropertyChanged("TrainStationCode");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string FBOAirportName
        {
            get { return _fboAirportName; }
            set
            {
                if (_fboAirportName != value)
                {
                    _fboAirportName = value;
                    OnPropertyChanged("FBOAirportName");
                }
            }
        }

        /// <summary>
        /// Any int is accepted and stored. No set of allowed option values is enforced here.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int SaveAddressBookOption
        {
            get { return _saveAddressBookOption; }
            set
            {
                if (_saveAddressBookOption != value)
                {
                    _saveAddressBookOption = value;
                    OnPropertyChanged("SaveAddressBookOption");
                }
            }
        }

        /// <summary>
        /// PassengerID and AccountID both default to 0 and are not checked against each other.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int PassengerID
        {
            get { return _passengerID; }
            set
            {
                if (_passengerID != value)
                {
                    _passengerID = value;
                    OnPropertyChanged("PassengerID");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public int AccountID
        {
            get { return _accountID; }
            set
            {
                if (_accountID != value)
                {
                    _accountID = value;
                    OnPropertyChanged("AccountID");
                }
            }
        }
        /// <summary>
        /// IsMeetLocation and IsDefaultMeet are independent flags. Neither setter looks at the
        /// other, so IsDefaultMeet can be true while IsMeetLocation is false.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IsMeetLocation
        {
            get { return _isMeetLocation; }
            set
            {
                if (_isMeetLocation != value)
                {
                    _isMeetLocation = value;
                    OnPropertyChanged("IsMeetLocation");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool IsDefaultMeet
        {
            get { return _isDefaultMeet; }
            set
            {
                if (_isDefaultMeet != value)
                {
                    _isDefaultMeet = value;
                    OnPropertyChanged("IsDefaultMeet");
                }
            }
        }
        /// <summary>
        /// RunCount is only stored. This class never increments it itself.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int RunCount
        {
            get { return _runCount; }
            set
            {
                if (_runCount != value)
                {
                    _runCount = value;
                    OnPropertyChanged("RunCount");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool RemoteAddress
        {
            get { return _remoteAddress; }
            set
            {
                if (_remoteAddress != value)
                {
                    _remoteAddress = value;
                    OnPropertyChanged("RemoteAddress");
                }
            }
        }

        /// <summary>
        /// PrimarySecondaryAirport is a string, while PrimaryCity just below is a bool. Neither
        /// setter reads or changes the other.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string PrimarySecondaryAirport
        {
            get { return _primarySecondaryAirport; }
            set
            {
                if (_primarySecondaryAirport != value)
                {
                    _primarySecondaryAirport = value;
                    OnPropertyChanged("PrimarySecondaryAirport");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public bool PrimaryCity
        {
            get { return _primaryCity; }
            set
            {
                if (_primaryCity != value)
                {
                    _primaryCity = value;
                    OnPropertyChanged("PrimaryCity");
                }
            }
        }

        /// <summary>
        /// This flag is stored and reported like the others. Nothing in this class acts on it.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool NoMeetLocationAutomation
        {
            get { return _noMeetLocationAutomation; }
            set
            {
                if (_noMeetLocationAutomation != value)
                {
                    _noMeetLocationAutomation = value;
                    OnPropertyChanged("NoMeetLocationAutomation");
                }
            }
        }

        /// <summary>
        /// The value is kept as an opaque string. VerifiedAddress has a property with the same
        /// name, but nothing here copies between the two.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string GooglePlaceID
        {
            get { return _googlePlaceID; }
            set
            {
                if (_googlePlaceID != value)
                {
                    _googlePlaceID = value;
                    OnPropertyChanged("GooglePlaceID");
                }
            }
        }
    }

    /// <summary>
    /// The collection derives from Collection&lt;AddressBook&gt; with no overrides, so it accepts
    /// null items and duplicates. When the list itself is written by XmlSerializer, the XmlRoot
    /// names the root element AddressBookCollection with an empty namespace.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "AddressBookCollection")]
    public class AddressBookCollection : Collection<AddressBook>
    {
        /// <summary>
        /// Whatever XmlSerializerDeserializer.GetSerializedXmlString returns is turned into text
        /// with ToString, so the exact output depends on that helper. An empty list goes through
        /// the same call.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
