/*
 * Declares serializable data entities and the Collection<T> types that hold them, marked for
 * binary, data-contract and XML serialization. Most entities derive from BaseBusinessEntity and
 * keep each value in a private field. Their setters write the field and call OnPropertyChanged
 * with the property name only when the new value differs. Those entity properties map to XML
 * attributes, while the address record uses plain auto-properties that become unqualified child
 * elements and raise no change calls. The ToXmlString methods pass their instance to the shared
 * XmlSerializerDeserializer helper. The settings collection adds lookups that must match exactly
 * one entry by service name and key.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using JALLALIN.RezLink.Serialization;
  
    /// <summary>
    /// Entity whose properties are all written as XML attributes of an Interaction element.
    /// Identifiers are numeric, while the date, recording length, media type and path values are
    /// kept as plain strings, so nothing here parses or checks their format.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "Interaction")]
    public class Interaction : BaseBusinessEntity
    {
        /// <summary>
        /// ReservationID and AgentID are int, while InteractionID and ContactID below are long, so
        /// a value moved from a long property into an int property must fit the narrower range.
        /// </summary>
        int _reservationID;
        /// <summary>
        /// These string.Empty initializers apply when the object is built with new or by
        /// XmlSerializer. DataContractSerializer creates instances without running field
        /// initializers, so a string member missing from a data-contract payload stays null.
        /// </summary>
        private string _interactionDate = string.Empty;
        private string _RecordingLength = string.Empty;
        private string _localPartyName = string.Empty;
        private string _mediaType = string.Empty;
        private string _recordingID = string.Empty;
        private string _callIdKey = string.Empty;
        private string _filePath = string.Empty;
        private string _taskID = string.Empty;
        long _interactionID;
        long _contactID;
        int _agentID;

        [DataMember]
        [XmlAttribute]
        public int ReservationID
        {
            get { return _reservationID; }
            set
            {
                // Because of the inequality check, OnPropertyChanged runs only on a real change.
                // Assigning 0 when the field already holds 0 raises nothing, while assigning 5
                // raises exactly one call with "ReservationID".
                if (_reservationID != value)
                {
                    _reservationID = value;
                    OnPropertyChanged("ReservationID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public long InteractionID
        {
            get { return _interactionID; }
            set
            {
                if (_interactionID != value)
                {
                    _interactionID = value;
                    OnPropertyChanged("InteractionID");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "InteractionDate")]
        public string InteractionDate
        {
            get { return _interactionDate; }
            set
            {
                // String != compares values ordinally and case-sensitively, so changing "a" to "A"
                // counts as a change, and so does changing string.Empty to null.
                if (_interactionDate != value)
                {
                    _interactionDate = value;
                    OnPropertyChanged("InteractionDate");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string RecordingLength
        {
            get { return _RecordingLength; }
            set
            {
                if (_RecordingLength != value)
                {
                    _RecordingLength = value;
                    OnPropertyChanged("RecordingLength");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "LocalPartyName")]
        public string LocalPartyName
        {
            get { return _localPartyName; }
            set
            {
                if (_localPartyName != value)
                {
                    _localPartyName = value;
                    OnPropertyChanged("LocalPartyName");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "MediaType")]
        public string MediaType
        {
            get { return _mediaType; }
            set
            {
                if (_mediaType != value)
                {
                    _mediaType = value;
                    OnPropertyChanged("MediaType");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "RecordingID")]
        public string RecordingID
        {
            get { return _recordingID; }
            set
            {
                if (_recordingID != value)
                {
                    _recordingID = value;
                    OnPropertyChanged("RecordingID");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "CallIdKey")]
        public string CallIdKey
        {
            get { return _callIdKey; }
            set
            {
                if (_callIdKey != value)
                {
                    _callIdKey = value;
                    OnPropertyChanged("CallIdKey");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public long ContactID
        {
            get { return _contactID; }
            set
            {
                if (_contactID != value)
                {
                    _contactID = value;
                    OnPropertyChanged("ContactID");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "FilePath")]
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                if (_filePath != value)
                {
                    _filePath = value;
                    OnPropertyChanged("FilePath");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "TaskID")]
        public string TaskID
        {
            get { return _taskID; }
            set
            {
                if (_taskID != value)
                {
                    _taskID = value;
                    OnPropertyChanged("TaskID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int AgentID
        {
            get { return _agentID; }
            set
            {
                if (_agentID != value)
                {
                    _agentID = value;
                    OnPropertyChanged("AgentID");
                }
            }
        }

    }
  
    /// <summary>
    /// Holds Interaction items in insertion order. The empty Namespace in XmlRoot puts the root
    /// element in no XML namespace.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "InteractionCollection")]
    public class InteractionCollection : Collection<Interaction>
    {
        /// <summary>
        /// Hands the whole collection, including an empty one, to the shared helper and turns the
        /// helper's result into a string with ToString. The output format is whatever that helper
        /// produces.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
 
    }
    
    /// <summary>
    /// Plain record that does not derive from BaseBusinessEntity. Its auto-properties carry no
    /// change notification, and XmlSerializer writes each one as a child element of a
    /// taCreateInternetAddresses root rather than as an attribute.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot("taCreateInternetAddresses")]
    public class InternetAddressInfo
    {
        /// <summary>
        /// Form Unqualified writes the child element without a namespace prefix. With
        /// DefaultValue(""), XmlSerializer skips the element when the value equals "". For example,
        /// if ADRSCODE is "" it is omitted, if it is null it is also omitted, and if it is "X1" it
        /// is written.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string ADRSCODE { get; set; }
        /// <summary>
        /// DataContractSerializer ignores DefaultValueAttribute. Under data-contract serialization,
        /// every DataMember here is emitted even when it is empty or null.
        /// </summary>
        [DefaultValue("")]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string INET1 { get; set; }
        [DefaultValue("")]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string INET2 { get; set; }
        [DefaultValue("")]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string INET3 { get; set; }
        [DefaultValue("")]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string INET4 { get; set; }
        [DefaultValue("")]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string INET5 { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string INET6 { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string INET7 { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string INET8 { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string INETINFO { get; set; }
        /// <summary>
        /// Master_ID and Master_Type have no DefaultValue, so XmlSerializer writes an empty string
        /// as an empty element instead of dropping it. A null value is still left out.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string Master_ID { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string Master_Type { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string USRDEFND1 { get; set; }
        [DefaultValue("")]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string USRDEFND2 { get; set; }
        [DefaultValue("")]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DataMember]
        public string USRDEFND3 { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string USRDEFND4 { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        [DefaultValue("")]
        [DataMember]
        public string USRDEFND5 { get; set; }
      
	    /// <summary>
	    /// Serializes this single record through the same helper the collections use. The
	    /// DefaultValue rules above decide which elements appear in the result.
	    /// </summary>
	    public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

    }
  
    /// <summary>
    /// Adds nothing to Collection&lt;InternetAddressInfo&gt;. Unlike the other collections here, it
    /// declares no XmlRoot and no ToXmlString, so callers needing XML must serialize it or its
    /// items another way.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    public class InternetAddressInfoCollection : Collection<InternetAddressInfo>
    {
 
    }

    /// <summary>
    /// Entity that pairs a legal entity's ID and name with a state's ID and name. All four values
    /// are written as XML attributes of a LegalEntityState element.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "LegalEntityState")]
    public class LegalEntityState : BaseBusinessEntity
    {
        private int _legalEntityID;
        /// <summary>
        /// Starts with a fixed non-empty name rather than null, so a new instance already reports a
        /// LegalEntityName before anything is assigned. The data-contract note above also applies:
        /// a deserialized instance may not get this default.
        /// </summary>
        private string _legalEntityName = "Zalretor";
        private int _stateID;
        /// <summary>
        /// Starts as null, so StateName reads null until set. Assigning string.Empty afterwards
        /// counts as a change and raises the notification.
        /// </summary>
        private string _stateName;

        [DataMember]
        [XmlAttribute]
        public int LegalEntityID
        {
            get { return _legalEntityID; }
            set
            {
                if (_legalEntityID != value)
                {
                    _legalEntityID = value;
                    OnPropertyChanged("LegalEntityID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string LegalEntityName
        {
            get { return _legalEntityName; }
            set
            {
                if (_legalEntityName != value)
                {
                    _legalEntityName = value;
                    OnPropertyChanged("LegalEntityName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int StateID
        {
            get { return _stateID; }
            set
            {
                if (_stateID != value)
                {
                    _stateID = value;
                    OnPropertyChanged("StateID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string StateName
        {
            get { return _stateName; }
            set
            {
                if (_stateName != value)
                {
                    _stateName = value;
                    OnPropertyChanged("StateName");
                }
            }
        }

    }
    
    /// <summary>
    /// Ordered list of LegalEntityState items. Its XmlRoot renames the root element and sets no
    /// explicit namespace.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "LegalEntityStateCollection")]
    public class LegalEntityStateCollection : Collection<LegalEntityState>
    {
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
 
    }
    
    /// <summary>
    /// One key/value setting scoped by ServiceName. A lookup in the collection below needs both
    /// ServiceName and Key to match. Common is stored and serialized, but none of those lookups
    /// read it.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot("ZalreTorAppSettings")]
    public class ZalreTorAppSettings : BaseBusinessEntity
    {
        private int _appSettingsID;
        private string _serviceName;
        private string _key;
        private string _value;
        /// <summary>
        /// Defaults to false, so an entry is not marked Common unless that is set explicitly.
        /// </summary>
        private bool _common;
        [DataMember]
        [XmlAttribute]
        public int AppSettingsID
        {
            get { return _appSettingsID; }
            set
            {
                if (_appSettingsID != value)
                {
                    _appSettingsID = value;
                    OnPropertyChanged("AppSettingsID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string ServiceName
        {
            get { return _serviceName; }
            set
            {
                if (_serviceName != value)
                {
                    _serviceName = value;
                    OnPropertyChanged("ServiceName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Key
        {
            get { return _key; }
            set
            {
                if (_key != value)
                {
                    _key = value;
                    OnPropertyChanged("Key");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public bool Common
        {
            get { return _common; }
            set
            {
                if (_common != value)
                {
                    _common = value;
                    OnPropertyChanged("Common");
                }
            }
        }

        /// <summary>
        /// Serializes a single settings entry, with its five values as attributes of the root
        /// element.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
 
    }
    
    /// <summary>
    /// Settings list with lookups that throw instead of returning a default when a key is absent.
    /// Callers that need an optional value must catch KeyNotFoundException or check the items
    /// themselves.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "ZalreTorAppSettingsCollection")]
    public class ZalreTorAppSettingsCollection : Collection<ZalreTorAppSettings>
    {
        /// <summary>
        /// Collection&lt;T&gt;(IList&lt;T&gt;) wraps the given list instead of copying it, so later
        /// changes made through the original list show up in this collection as well.
        /// </summary>
        public ZalreTorAppSettingsCollection(IList<ZalreTorAppSettings> list)
            : base(list)
        { }
        /// <summary>
        /// Empty constructor needed for code that builds the collection item by item, such as
        /// XmlSerializer.
        /// </summary>
        public ZalreTorAppSettingsCollection()
        { }
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

        /// <summary>
        /// Looks up a key only among entries whose ServiceName is "FlightQueryService". For
        /// example, with one entry ("FlightQueryService", "Timeout", "30"), GetValue("Timeout")
        /// returns "30", while GetValue("timeout") throws because matching is case-sensitive.
        /// </summary>
        public string GetValue(string key)
        {
            string _value = string.Empty;

            // SingleOrDefault gives null for zero matches and throws InvalidOperationException for
            // two or more. Key is checked only after ServiceName matches. An entry with a null
            // ServiceName throws NullReferenceException when it is evaluated, and a null key
            // argument simply matches nothing.
            ZalreTorAppSettings option = this.SingleOrDefault(a => a.ServiceName.Equals("FlightQueryService") && a.Key.Equals(key));

            if (option != null)
            {
                // A matching entry whose Value is null returns null. Only a missing entry throws,
                // so callers can tell "present but null" apart from "absent".
                _value = option.Value;
            }
            else
            {
                // The message names only the key and not the fixed service name that limited the
                // search.
                throw new KeyNotFoundException(string.Format("Key: {0} not found in Collection", key));
            }
            return _value;
        }

        /// <summary>
        /// Same lookup as the one-argument GetValue, but the caller chooses the service. For
        /// example, GetValue("Other", "Timeout") ignores a "FlightQueryService" entry with that key
        /// and throws if "Other" has none.
        /// </summary>
        public string GetValue(string serviceName, string key)
        {
            string _value = string.Empty;

            // A null serviceName matches no entry, because Equals(null) returns false for every
            // non-null ServiceName. The call then ends in KeyNotFoundException rather than an
            // argument error.
            ZalreTorAppSettings option = this.SingleOrDefault(a => a.ServiceName.Equals(serviceName) && a.Key.Equals(key));

            if (option != null)
            {
                _value = option.Value;
            }
            else
            {
                // The message omits serviceName, so a failed lookup of one key under two different
                // services produces identical text.
                throw new KeyNotFoundException(string.Format("Key: {0} not found in Collection", key));
            }
            return _value;
        }

        /// <summary>
        /// Performs the same fixed-service lookup as the one-argument GetValue, with the same
        /// ordinal matching, the same null and duplicate behavior, and the same exception when
        /// nothing matches.
        /// </summary>
        public string GetServiceValue(string key)
        {
            string _value = string.Empty;

            // Duplicate entries for the same service and key make SingleOrDefault throw here too,
            // so each service and key pair must appear at most once.
            ZalreTorAppSettings option = this.SingleOrDefault(a => a.ServiceName.Equals("FlightQueryService") && a.Key.Equals(key));

            if (option != null)
            {
                _value = option.Value;
            }
            else
            {
                throw new KeyNotFoundException(string.Format("Key: {0} not found in Collection", key));
            }
            return _value;
        }
 
    }
    
    /// <summary>
    /// Ordered list of LLAppLocations items whose XML root element is in no namespace.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "LLAppLocationCollection")]
    public class LLAppLocationCollection : Collection<LLAppLocations>
    {
        /// <summary>
        /// Serializes the whole location list through the shared helper and returns the helper's
        /// result as a string.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
 
    }
    
    /// <summary>
    /// Location entity that carries address lines, city, state, country, postal code, phone,
    /// airport codes, meeting details, coordinates and an active flag. Every value is written as an
    /// XML attribute of an LLAppLocations element.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "LLAppLocations")]
    public class LLAppLocations : BaseBusinessEntity
    {
        /// <summary>
        /// Only AddressLine1 starts as string.Empty. Every other string field here starts null, so
        /// readers must handle null for those properties on a new instance.
        /// </summary>
        private string _addressLine1 = string.Empty;
        private int _locationID;
        private int _reservationID;
        private int _seqNo;
        private string _seqType;
        private string _locAddressType;
        private int _addressBookID;
        private int _cityID;
        private int _marketID;
        private string _addressName;
        private string _addressLine2;
        private string _addressLine3;
        private string _addressLine4;
        private string _city;
        private string _stateAbbreviation;
        private string _state;
        private string _country;
        private string _postal;
        private string _phone1;
        private string _airportCode3;
        private string _airportCode4;
        private string _meetArea;
        private string _meetTitle;
        private string _locationSummary;
        /// <summary>
        /// Latitude and Longitude default to 0.0, so an instance whose coordinates were never set
        /// cannot be told apart from one set to 0, 0.
        /// </summary>
        private double _latitude;
        private double _longitude;
        private string _googlePlaceID;
        /// <summary>
        /// Defaults to false, so a new location reports itself inactive until ActiveFlag is set.
        /// </summary>
        private bool _activeFlag;

        [DataMember]
        [XmlAttribute]
        public int LocationID
        {
            get { return _locationID; }
            set
            {
                if (_locationID != value)
                {
                    _locationID = value;
                    OnPropertyChanged("LocationID");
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

        /// <summary>
        /// SeqNo and SeqType are independent values, and nothing in this class ties one to the
        /// other or checks either one.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int SeqNo
        {
            get { return _seqNo; }
            set
            {
                if (_seqNo != value)
                {
                    _seqNo = value;
                    OnPropertyChanged("SeqNo");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string SeqType
        {
            get { return _seqType; }
            set
            {
                if (_seqType != value)
                {
                    _seqType = value;
                    OnPropertyChanged("SeqType");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string LocAddressType
        {
            get { return _locAddressType; }
            set
            {
                if (_locAddressType != value)
                {
                    _locAddressType = value;
                    OnPropertyChanged("LocAddressType");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int AddressBookID
        {
            get { return _addressBookID; }
            set
            {
                if (_addressBookID != value)
                {
                    _addressBookID = value;
                    OnPropertyChanged("AddressBookID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        /// <summary>
        /// AirportCode3 and AirportCode4 are plain strings with no length or format check. Any
        /// text, including null or an empty string, is stored as given.
        /// </summary>
        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
        public string MeetArea
        {
            get { return _meetArea; }
            set
            {
                if (_meetArea != value)
                {
                    _meetArea = value;
                    OnPropertyChanged("MeetArea");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string MeetTitle
        {
            get { return _meetTitle; }
            set
            {
                if (_meetTitle != value)
                {
                    _meetTitle = value;
                    OnPropertyChanged("MeetTitle");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string LocationSummary
        {
            get { return _locationSummary; }
            set
            {
                if (_locationSummary != value)
                {
                    _locationSummary = value;
                    OnPropertyChanged("LocationSummary");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double Latitude
        {
            get { return _latitude; }
            set
            {
                // Double != treats NaN as unequal to itself. Assigning double.NaN when Latitude
                // already holds NaN therefore still calls OnPropertyChanged on every assignment,
                // while assigning 0.0 over 0.0 stays silent.
                if (_latitude != value)
                {
                    _latitude = value;
                    OnPropertyChanged("Latitude");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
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

        /// <summary>
        /// XmlSerializer writes this bool attribute as "true" or "false". An instance that is never
        /// set serializes as inactive.
        /// </summary>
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

    }
}
