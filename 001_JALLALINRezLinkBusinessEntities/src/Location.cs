/*
 * Defines a location record that raises change notifications and is the item type of the stop list
 * that LLReservation carries, plus a list type for it, both set up for XML and data-contract
 * serialization. Each public property wraps a private field. Its setter assigns the field and
 * calls the inherited OnPropertyChanged with the property's name only when the incoming value
 * differs from the stored one. Every property declared here is marked as an XML attribute, so a
 * Location's own values all sit on its element. LocationCollection holds Location items in order
 * and produces XML text for the whole list through a shared serialization helper.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;
using Newtonsoft.Json;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Street addresses, airports, trains, ships and private aircraft all share this one shape, so
    /// for any given location most fields stay unset. Nothing here ties which fields are filled to
    /// SeqType or any other value; the setters accept each field independently.
    /// </summary>
    [Serializable]
    [XmlRoot()]
    [System.Runtime.Serialization.DataContract]
    public class Location : BaseBusinessEntity
    {
        

        #region Private Properties
        /// <summary>
        /// Only _addressLine1 starts as string.Empty; every other string field starts null.
        /// XmlSerializer writes no attribute for a null string, so an unset field is absent from
        /// the XML rather than empty, and reads back as null.
        /// </summary>
        private string _addressLine1 = string.Empty;
        /// <summary>
        /// Numeric and bool fields default to 0 or false. As value types they are always written as
        /// attributes, so an unset ID serializes as 0 and cannot be told apart from a real 0.
        /// </summary>
        private int _locationID;
        /// <summary>
        /// No uniqueness or ordering is enforced: two locations may share a SeqNo. A
        /// LocationCollection keeps insertion order, not SeqNo order, so sorting is up to whoever
        /// reads it.
        /// </summary>
        private int _seqNo;
        /// <summary>
        /// Free-form text; the setter does not restrict it to the codes listed on the property.
        /// </summary>
        private string _seqType;
        private string _locAddressCategory;
        private string _locAddressType;
        /// <summary>
        /// AddressBookID, CityID and MarketID are stored independently; setting one does not look
        /// up or change another.
        /// </summary>
        private int _addressBookID;
        private int _cityID;
        private int _marketID;
        /// <summary>
        /// decimal equality ignores scale: 12.5m and 12.50m compare equal, so setting 12.50m over a
        /// stored 12.5m is skipped and the stored value keeps its original scale, which decides how
        /// it prints ("12.5").
        /// </summary>
        private decimal _mapDistance;
        private int _mapDuration;
        private string _addressName;
        private string _addressShortName;
        private string _addressLine2;
        private string _addressLine3;
        private string _addressLine4;
        /// <summary>
        /// Held as a string, not a DateTime, so no parsing or format check happens when it is set;
        /// whatever text is assigned is stored and serialized as that text.
        /// </summary>
        private string _actualGateTime;
        /// <summary>
        /// City, State and Country hold free text, while CityID is a separate numeric key; this
        /// class does not keep the two in step.
        /// </summary>
        private string _city;
        private string _state;
        private string _country;
        /// <summary>
        /// Postal and Phone1 are strings, so values with leading zeros such as 02134 keep them, and
        /// no format is checked.
        /// </summary>
        private string _postal;
        private string _phone1;
        /// <summary>
        /// The setters do not check length, so the 3 and 4 in these field names are not enforced;
        /// any string, including null, is stored.
        /// </summary>
        private string _airportCode3;
        private string _airportCode4;
        private string _airportName;
        private string _airline;
        private string _flightNo;
        /// <summary>
        /// FlightTime and ApproximateStopTime default to DateTime.MinValue, which is still written
        /// out. From the XML alone, consumers cannot tell an unset time from midnight on 1 January
        /// of year 1.
        /// </summary>
        private DateTime _flightTime;
        private string _flightCity;
        /// <summary>
        /// Stored as plain text with no check on allowed flag values.
        /// </summary>
        private string _flightCityArriveDepartFlag;
        private string _airportTerminal;
        private string _locationSummary;
        private bool _activeFlag;
        /// <summary>
        /// The meet location ID and the MeetArea and MeetTitle text are separate fields; changing
        /// the ID does not refresh either text value.
        /// </summary>
        private int _addressMeetLocationID;
        private string _meetArea;
        private string _meetTitle;
        private int _reservationID;
        /// <summary>
        /// TailNumber and TailNumberID are separate fields with separate notifications; setting one
        /// does not update the other.
        /// </summary>
        private string _tailNumber;
        private string _flightDesignator;
        private int _tailNumberID;
        /// <summary>
        /// Train and ship data share this group of fields, and TrainStationCode holds either kind
        /// of code. The class does not record which meaning applies beyond what SeqType or other
        /// values say.
        /// </summary>
        private string _trainNo;
        private string _cruiseLine;
        private string _shipName;
        private string _trainStationCode;
        private string _website;
        /// <summary>
        /// Backing field of the ApproximateStopTime property. XML and data-contract serialization
        /// and the notifications use the property name. Formatters driven by [Serializable] store
        /// fields under their field names, so they see this name instead.
        /// </summary>
        private DateTime _approximateGateTime;
        private string _stateAbbreviation;
        /// <summary>
        /// Latitude and Longitude here are double, unlike the Single coordinates on LLReservation.
        /// Narrowing one of these to float keeps only about seven significant digits, roughly
        /// 3.8e-6 degree steps near 40 degrees.
        /// </summary>
        private double _latitude;
        private double _longitude;
        private int _runCount;
        private bool _remoteAddress;
        /// <summary>
        /// Held as a string rather than a bool like PrimaryCity, so it can carry null or any number
        /// of values, none of which are checked.
        /// </summary>
        private string _primarySecondaryAirport;
        private bool _primaryCity;
        /// <summary>
        /// These display and colour strings are stored exactly as given. This class does not derive
        /// them from RemoteAddress, PrimarySecondaryAirport or any other field, so they can
        /// disagree with the flags they describe until whoever fills them updates both.
        /// </summary>
        private string _summaryLocGridRowClr;
        private string _remoteAddressDisplay;
        private string _newAddressDisplay;
        private string _secondaryAirportDisplay;
        private string _residenceDisplay;
        private bool _isPaxPrivateAddress;
        private bool _noMeetLocationAutomation;
        private string _googlePlaceID;

        #endregion

        #region Properties

        /// <summary>
        /// Location ID
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int LocationID
        {
            get
            {
                return _locationID;
            }
            // An unchanged value returns without assignment or notification, so loading the same
            // data again raises no change events.
            set
            {
                if (_locationID != value)
                {
                    // The field is assigned before the notification, so code run from
                    // OnPropertyChanged sees the new LocationID.
                    _locationID = value;
                    OnPropertyChanged("LocationID");
                }
            }
        }

        /// <summary>
        /// Sequence number of the location relative to the entire reservation
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int SeqNo
        {
            get
            {
                return _seqNo;
            }
            set
            {
                if (_seqNo != value)
                {
                    _seqNo = value;
                    OnPropertyChanged("SeqNo");
                }
            }
        }

        /// <summary>
        /// The sequence type in external format (B - Business, L - Residence, A - Airport, etc...) (Short EXT/Short ABR of the type)
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string SeqType
        {
            get
            {
                return _seqType;
            }
            set
            {
                if (_seqType != value)
                {
                    _seqType = value;
                    OnPropertyChanged("SeqType");
                }
            }
        }

        /// <summary>
        /// The location address category - either "Single", "Return", or "Multiple"
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string LocAddressCategory
        {
            get
            {
                return _locAddressCategory;
            }
            // Accepts any string, including null or a value other than the three named in the
            // summary. The comparison is ordinal and case-sensitive, so "single" replacing
            // "Single" counts as a change and notifies.
            set
            {
                if (_locAddressCategory != value)
                {
                    _locAddressCategory = value;
                    OnPropertyChanged("LocAddressCategory");
                }
            }
        }



        /// <summary>
        /// The location address type, either "External" or "Internal"
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string LocAddressType
        {
            get
            {
                return _locAddressType;
            }
            set
            {
                if (_locAddressType != value)
                {
                    _locAddressType = value;
                    OnPropertyChanged("LocAddressType");
                }
            }
        }

        /// <summary>
        /// The ID of the address book entry
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int AddressBookID
        {
            get
            {
                return _addressBookID;
            }
            set
            {
                if (_addressBookID != value)
                {
                    _addressBookID = value;
                    OnPropertyChanged("AddressBookID");
                }
            }
        }

        /// <summary>
        /// The ID of the city that the location is part of
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int CityID
        {
            get
            {
                return _cityID;
            }
            set
            {
                if (_cityID != value)
                {
                    _cityID = value;
                    OnPropertyChanged("CityID");
                }
            }
        }

        /// <summary>
        /// The ID of the market that the city is part of
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int MarketID
        {
            get
            {
                return _marketID;
            }
            set
            {
                if (_marketID != value)
                {
                    _marketID = value;
                    OnPropertyChanged("MarketID");
                }
            }
        }

        /// <summary>
        /// Distance to the next location
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public decimal MapDistance
        {
            get
            {
                return _mapDistance;
            }
            // With a stored 12.5m, assigning 12.50m is treated as no change, while 12.51m replaces
            // it and raises "MapDistance".
            set
            {
                if (_mapDistance != value)
                {
                    _mapDistance = value;
                    OnPropertyChanged("MapDistance");
                }
            }
        }

        /// <summary>
        /// Duration to the next location
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int MapDuration
        {
            get
            {
                return _mapDuration;
            }
            // Zero and negative durations pass through unchanged; no range is enforced here.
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
        /// The name of the address
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AddressName
        {
            get
            {
                return _addressName;
            }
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
        /// The short name of the address if applicable
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AddressShortName
        {
            get
            {
                return _addressShortName;
            }
            set
            {
                if (_addressShortName != value)
                {
                    _addressShortName = value;
                    OnPropertyChanged("AddressShortName");
                }
            }
        }

        /// <summary>
        /// Address line 1
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AddressLine1
        {
            get
            {
                return _addressLine1;
            }
            set
            {
                if (_addressLine1 != value)
                {
                    _addressLine1 = value;
                    OnPropertyChanged("AddressLine1");
                }
            }
        }

        /// <summary>
        /// Address line 2
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AddressLine2
        {
            get
            {
                return _addressLine2;
            }
            set
            {
                if (_addressLine2 != value)
                {
                    _addressLine2 = value;
                    OnPropertyChanged("AddressLine2");
                }
            }
        }

        /// <summary>
        /// Address line 3
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AddressLine3
        {
            get
            {
                return _addressLine3;
            }
            set
            {
                if (_addressLine3 != value)
                {
                    _addressLine3 = value;
                    OnPropertyChanged("AddressLine3");
                }
            }
        }

        /// <summary>
        /// Address line 4
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AddressLine4
        {
            get
            {
                return _addressLine4;
            }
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
        /// Actual gate time for airports, trains, ships, and FBO's
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string ActualGateTime
        {
            get
            {
                return _actualGateTime;
            }
            // Because the value is text, "10:05" and "10:05 " are different strings, so the second
            // assignment still counts as a change and notifies.
            set
            {
                if (_actualGateTime != value)
                {
                    _actualGateTime = value;
                    OnPropertyChanged("ActualGateTime");
                }
            }
        }

        /// <summary>
        /// The city of the address
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string City
        {
            get
            {
                return _city;
            }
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
        /// State or province of the address
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged("State");
                }
            }
        }

        /// <summary>
        /// Country of the Address
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string Country
        {
            get
            {
                return _country;
            }
            set
            {
                if (_country != value)
                {
                    _country = value;
                    OnPropertyChanged("Country");
                }
            }
        }

        /// <summary>
        /// Postal code of the address
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string Postal
        {
            // Comparison is ordinal: "ab1 2cd" and "AB1 2CD" are treated as different values, and
            // the later one replaces the earlier.
            get
            {
                return _postal;
            }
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
        /// Phone number for the address
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string Phone1
        {
            get
            {
                return _phone1;
            }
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
        /// Three character code of the airport for an airport location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AirportCode3
        {
            get
            {
                return _airportCode3;
            }
            set
            {
                if (_airportCode3 != value)
                {
                    _airportCode3 = value;
                    OnPropertyChanged("AirportCode3");
                }
            }
        }

        /// <summary>
        /// Four character code of the airport for and airport location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AirportCode4
        {
            get
            {
                return _airportCode4;
            }
            set
            {
                if (_airportCode4 != value)
                {
                    _airportCode4 = value;
                    OnPropertyChanged("AirportCode4");
                }
            }
        }

        /// <summary>
        /// The full name of the airport
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AirportName
        {
            get
            {
                return _airportName;
            }
            set
            {
                if (_airportName != value)
                {
                    _airportName = value;
                    OnPropertyChanged("AirportName");
                }
            }
        }

        /// <summary>
        /// The airline code of an airport location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string Airline
        {
            get
            {
                return _airline;
            }
            set
            {
                if (_airline != value)
                {
                    _airline = value;
                    OnPropertyChanged("Airline");
                }
            }
        }

        /// <summary>
        /// The flight number of an airport location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string FlightNo
        {
            get
            {
                return _flightNo;
            }
            set
            {
                if (_flightNo != value)
                {
                    _flightNo = value;
                    OnPropertyChanged("FlightNo");
                }
            }
        }

        /// <summary>
        /// The time the airport is being left
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public DateTime FlightTime
        {
            get
            {
                return _flightTime;
            }
            // Equality ignores DateTime.Kind, so re-setting the same instant with only a different
            // Kind is skipped and the old Kind stays stored.
            set
            {
                if (_flightTime != value)
                {
                    _flightTime = value;
                    OnPropertyChanged("FlightTime");
                }
            }
        }

        /// <summary>
        /// The next city being flown to
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string FlightCity
        {
            get
            {
                return _flightCity;
            }
            set
            {
                if (_flightCity != value)
                {
                    _flightCity = value;
                    OnPropertyChanged("FlightCity");
                }
            }
        }


        /// <summary>
        /// Flight arrive/depart flag
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string FlightCityArriveDepartFlag
        {
            get
            {
                return _flightCityArriveDepartFlag;
            }
            set
            {
                if (_flightCityArriveDepartFlag != value)
                {
                    _flightCityArriveDepartFlag = value;
                    OnPropertyChanged("FlightCityArriveDepartFlag");
                }
            }
        }

        /// <summary>
        /// The terminal of the airport for an airport location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string AirportTerminal
        {
            get
            {
                return _airportTerminal;
            }
            set
            {
                if (_airportTerminal != value)
                {
                    _airportTerminal = value;
                    OnPropertyChanged("AirportTerminal");
                }
            }
        }

        /// <summary>
        /// A summary of the location 
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string LocationSummary
        {
            get
            {
                return _locationSummary;
            }
            set
            {
                if (_locationSummary != value)
                {
                    _locationSummary = value;
                    OnPropertyChanged("LocationSummary");
                }
            }
        }

        /// <summary>
        /// Indicates if the leg that this location it part of us an active leg (i.e. on dispatchers map)
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public bool ActiveFlag
        {
            get
            {
                return _activeFlag;
            }
            // A bool has two values, so a notification fires only when the flag actually flips.
            set
            {
                if (_activeFlag != value)
                {
                    _activeFlag = value;
                    OnPropertyChanged("ActiveFlag");
                }
            }
        }

        /// <summary>
        /// The ID representing how the passenger is supposed to meet the driver
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int AddressMeetLocationID
        {
            get
            {
                return _addressMeetLocationID;
            }
            set
            {
                if (_addressMeetLocationID != value)
                {
                    _addressMeetLocationID = value;
                    OnPropertyChanged("AddressMeetLocationID");
                }
            }
        }

        /// <summary>
        /// How the passenger is to meet the driver
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string MeetArea
        {
            get
            {
                return _meetArea;
            }
            set
            {
                if (_meetArea != value)
                {
                    _meetArea = value;
                    OnPropertyChanged("MeetArea");
                }
            }
        }

        /// <summary>
        /// How the passenger is to meet the driver
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string MeetTitle
        {
            get
            {
                return _meetTitle;
            }
            set
            {
                if (_meetTitle != value)
                {
                    _meetTitle = value;
                    OnPropertyChanged("MeetTitle");
                }
            }
        }

        /// <summary>
        /// Reservation ID for the location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int ReservationID
        {
            get
            {
                return _reservationID;
            }
            set
            {
                // This ID is only stored; nothing here checks it against the reservation whose
                // list contains this location.
                if (_reservationID != value)
                {
                    _reservationID = value;
                    OnPropertyChanged("ReservationID");
                }
            }
        }



        /// <summary>
        /// Tail number of aircraft for flights booked on private tail numbers - extracted from SpecialInstruction/Instruction Associated with location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string TailNumber
        {
            get
            {
                return _tailNumber;
            }
            set
            {
                if (_tailNumber != value)
                {
                    _tailNumber = value;
                    OnPropertyChanged("TailNumber");
                }
            }
        }

        /// <summary>
        /// Airport SSR code assigned to a particular client that is booked on private tail
        /// number flights to simplify the display of tail number information
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string FlightDesignator
        {
            get
            {
                return _flightDesignator;
            }
            set
            {
                if (_flightDesignator != value)
                {
                    _flightDesignator = value;
                    OnPropertyChanged("FlightDesignator");
                }
            }
        }


        /// <summary>
        /// Tail number ID of aircraft for flights booked on private tail numbers
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public int TailNumberID
        {
            get
            {
                return _tailNumberID;
            }
            // Setting TailNumberID to 0 on a fresh instance raises nothing, because 0 is already
            // the default.
            set
            {
                if (_tailNumberID != value)
                {
                    _tailNumberID = value;
                    OnPropertyChanged("TailNumberID");
                }
            }
        }


        /// <summary>
        /// Train Number for a train location. 
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string TrainNo
        {
            get
            {
                return _trainNo;
            }
            set
            {
                if (_trainNo != value)
                {
                    _trainNo = value;
                    OnPropertyChanged("TrainNo");
                }
            }
        }

        /// <summary>
        /// Cruise Line for Ship Location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string CruiseLine
        {
            get
            {
                return _cruiseLine;
            }
            set
            {
                if (_cruiseLine != value)
                {
                    _cruiseLine = value;
                    OnPropertyChanged("CruiseLine");
                }
            }
        }

        /// <summary>
        /// Cruise Boat Name for ship location
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string ShipName
        {
            get
            {
                return _shipName;
            }
            set
            {
                if (_shipName != value)
                {
                    _shipName = value;
                    OnPropertyChanged("ShipName");
                }
            }
        }

        /// <summary>
        /// Train Station Code or Ship Type Code(i.e. PS-Personal Boat etc.)
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string TrainStationCode
        {
            get
            {
                return _trainStationCode;
            }
            set
            {
                if (_trainStationCode != value)
                {
                    _trainStationCode = value;
                    OnPropertyChanged("TrainStationCode");
                }
            }
        }

        /// <summary>
        /// URL of website for train/ship line.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string Website
        {
            get
            {
                return _website;
            }
            set
            {
                if (_website != value)
                {
                    _website = value;
                    OnPropertyChanged("Website");
                }
            }
        }

        /// <summary>
        /// The time the train/ship is slated to stop w/event codes = x.  This time is shown in the pickup department
        /// option
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public DateTime ApproximateStopTime
        {
            get
            {
                return _approximateGateTime;
            }
            // Notifies under "ApproximateStopTime", the property name, even though the stored
            // field is _approximateGateTime; listeners must match the property name.
            set
            {
                if (_approximateGateTime != value)
                {
                    _approximateGateTime = value;
                    OnPropertyChanged("ApproximateStopTime");
                }
            }
        }

        /// <summary>
        /// Airport State abbreviation to be used for address distinction purposes. 
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public string StateAbbreviation
        {
            get
            {
                return _stateAbbreviation;
            }
            set
            {
                if (_stateAbbreviation != value)
                {
                    _stateAbbreviation = value;
                    OnPropertyChanged("StateAbbreviation");
                }
            }
        }

        /// <summary>
        /// Geocoded Latitude
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public double Latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                // double NaN never equals itself, so assigning NaN over NaN reassigns and notifies
                // again. Equality is exact, so 40.7128 versus 40.71280001 still counts as a
                // change.
                if (_latitude != value)
                {
                    _latitude = value;
                    OnPropertyChanged("Latitude");
                }
            }
        }

        /// <summary>
        /// Geocoded Longitude
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public double Longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                if (_longitude != value)
                {
                    _longitude = value;
                    OnPropertyChanged("Longitude");
                }
            }
        }

        /// <summary>
        /// RunCount for reservation locations
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public int RunCount
        {
            get
            {
                return _runCount;
            }
            set
            {
                // Any int is accepted, including negatives; the value is only stored and reported.
                if (_runCount != value)
                {
                    _runCount = value;
                    OnPropertyChanged("RunCount");
                }
            }
        }

        /// <summary>
        /// Indicates if an address is a remote address
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public bool RemoteAddress
        {
            get
            {
                return _remoteAddress;
            }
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
        /// Indicates if a given airport is a primary or secondary airport serving the area.
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string PrimarySecondaryAirport
        {
            get
            {
                return _primarySecondaryAirport;
            }
            set
            {
                if (_primarySecondaryAirport != value)
                {
                    _primarySecondaryAirport = value;
                    OnPropertyChanged("PrimarySecondaryAirport");
                }
            }
        }

        /// <summary>
        /// Indicates if a given city is a primary city in a market or not
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public bool PrimaryCity
        {
            get
            {
                return _primaryCity;
            }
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
        /// represents the row color of the location description in the reservation grid summary. 
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string SummaryLocGridRowClr
        {
            get
            {
                return _summaryLocGridRowClr;
            }
            set
            {
                // Stored as plain text; no colour parsing or validation takes place here.
                if (_summaryLocGridRowClr != value)
                {
                    _summaryLocGridRowClr = value;
                    OnPropertyChanged("SummaryLocGridRowClr");
                }
            }
        }

        /// <summary>
        /// summary display for remote address flag, determines how this flag will be displayed on location description
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string RemoteAddressDisplay
        {
            get
            {
                return _remoteAddressDisplay;
            }
            set
            {
                if (_remoteAddressDisplay != value)
                {
                    _remoteAddressDisplay = value;
                    OnPropertyChanged("RemoteAddressDisplay");
                }
            }
        }

        /// <summary>
        /// summary display for new address flag, determines how this flag will be displayed if not remote location description.
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string NewAddressDisplay
        {
            get
            {
                return _newAddressDisplay;
            }
            set
            {
                if (_newAddressDisplay != value)
                {
                    _newAddressDisplay = value;
                    OnPropertyChanged("NewAddressDisplay");
                }
            }
        }

        /// <summary>
        /// summary display for secondary airport flag, determines how this flag will be displayed on location description.
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string SecondaryAirportDisplay
        {
            get
            {
                return _secondaryAirportDisplay;
            }
            set
            {
                if (_secondaryAirportDisplay != value)
                {
                    _secondaryAirportDisplay = value;
                    OnPropertyChanged("SecondaryAirportDisplay");
                }
            }
        }

        /// <summary>
        /// summary display for residence flag, determines how this flag will be displayed on location description.
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string ResidenceDisplay
        {
            get
            {
                return _residenceDisplay;
            }
            set
            {
                if (_residenceDisplay != value)
                {
                    _residenceDisplay = value;
                    OnPropertyChanged("ResidenceDisplay");
                }
            }
        }

        /// <summary>
        /// true if passenger address is private and not publicly known in the locations grid address selection.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlAttribute]
        public bool IsPaxPrivateAddress
        {
            get
            {
                return _isPaxPrivateAddress;
            }
            set
            {
                // Only a flag: the address fields are still held and serialized when it is true,
                // so hiding them is left to whoever reads the object.
                if (_isPaxPrivateAddress != value)
                {
                    _isPaxPrivateAddress = value;
                    OnPropertyChanged("IsPaxPrivateAddress");
                }
            }
        }

        /// <summary>
        /// holds the existing noMeetLocationAutomation flag.
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public bool NoMeetLocationAutomation
        {
            get
            {
                return _noMeetLocationAutomation;
            }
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
        /// stores Google Place ID for the geocoded location
        /// </summary>
        [XmlAttribute]
        [System.Runtime.Serialization.DataMember]
        public string GooglePlaceID
        {
            get
            {
                return _googlePlaceID;
            }
            set
            {
                // Kept independent of Latitude and Longitude; changing the coordinates does not
                // clear or update this place ID.
                if (_googlePlaceID != value)
                {
                    _googlePlaceID = value;
                    OnPropertyChanged("GooglePlaceID");
                }
            }
        }

        #endregion
    }


    /// <summary>
    /// An ordered list with no checks, so null entries and duplicates (the same instance or the
    /// same LocationID) are allowed. XmlRoot names the element only when the list is serialized as
    /// the root. Inside an LLReservation, the LocationCollection property's own settings name the
    /// element.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "LocationCollection")]
    [System.Runtime.Serialization.CollectionDataContract]
    public class LocationCollection : Collection<Location>
    {
        #region Serialization

        /// <summary>
        /// Follows the same pattern as LLReservationCollection.ToXmlString: the helper serializes
        /// this list and its result is turned into text with ToString, and any exception it raises
        /// reaches the caller.
        /// </summary>
        public System.String ToXmlString() => XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        #endregion
    }
}
