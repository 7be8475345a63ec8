/*
 * Holds one trip request as a flat record: passenger, pickup and dropoff addresses with
 * coordinates, map distance and duration, company, vehicle, customer and vendor totals, and a
 * processing state with an optional time stamp. Each property pairs a private backing field with a
 * setter that stores the new value and calls the inherited OnPropertyChanged with the property's
 * name, but only when the value differs from the stored one. Attribute markup lets both
 * XmlSerializer and DataContractSerializer read and write the same properties. ToXmlString passes
 * the whole object to the shared XmlSerializerDeserializer helper and returns the result as text.
 */
#region Using Directives
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using JALLALIN.RezLink.Serialization;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Every property except StateTimeStamp is mapped to an XML attribute, so a serialized trip is
    /// a single AppTripRequest element whose values sit in its attributes, with StateTimeStamp as
    /// its only possible child element. DataContract makes DataContractSerializer include only
    /// members marked DataMember, and here every property carries that mark.
    /// </summary>
    [Serializable]
    [XmlRoot("AppTripRequest")]
    [DataContract]
    public class AppTripRequest : BaseBusinessEntity
    {
        /// <summary>
        /// The class declares no constructor, so the backing fields start at their type defaults:
        /// zero for the Int32 and double fields, null for the strings, and the zero value of
        /// TripProcessState whether or not that enum names a member for it.
        /// </summary>
        private Int32 _tripId;
        private string _secureID;
        private Int32 _marketId;
        private string _paxName;
        /// <summary>
        /// Not nullable, so a trip whose pickup time was never set holds DateTime.MinValue and
        /// serializes that value instead of leaving the attribute out.
        /// </summary>
        private DateTime _pickupDateTime;
        private string _pickupLocationSummary;
        private string _pickupAddressName;
        private string _pickupAddressLine1;
        private string _pickupCity;
        private string _pickupState;
        private string _pickupCountry;
        /// <summary>
        /// Latitude and longitude are plain doubles that default to 0.0, so an unset coordinate
        /// cannot be told apart from a real point at zero latitude or longitude.
        /// </summary>
        private double _pickupLat;
        private double _pickupLong;
        private string _dropoffLocationSummary;
        private string _dropoffAddressName;
        private string _dropoffAddressLine1;
        private string _dropoffCity;
        private string _dropoffState;
        private string _dropoffCountry;
        private double _dropoffLat;
        private double _dropoffLong;
        /// <summary>
        /// Distance and duration are whole Int32 values, so any fractional measure has to be
        /// rounded or truncated before it is assigned.
        /// </summary>
        private Int32 _mapDistance;
        private Int32 _mapDuration;
        private Int32 _companyId;
        private string _vehicleName;
        private double _customerTotal;
        private double _vendorTotal;
        private TripProcessState _tripProcessState;
        /// <summary>
        /// The only nullable field, so unlike _pickupDateTime it can be left empty instead of
        /// holding DateTime.MinValue.
        /// </summary>
        private DateTime? _stateTimeStamp;
        #region XML Properties
        [XmlAttribute]
        [DataMember]
        public int TripId
        {
            get { return _tripId; }
            set
            {
                // Returning early when the new value equals the stored one means reassigning an
                // unchanged value neither writes the field nor calls OnPropertyChanged, so
                // listeners hear only real changes; every setter in the class follows this same
                // check, store, notify order.
                if (_tripId == value) return;
                _tripId = value;
                // The notification comes after the field is stored, so a handler that reads TripId
                // back sees the new value; nameof keeps the passed name in step if the property is
                // renamed.
                OnPropertyChanged(nameof(TripId));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string SecureId
        {
            get { return _secureID; }
            set
            {
                // String == compares contents ordinally and treats null and empty as different, so
                // changing SecureId from null to an empty string still counts as a change and
                // notifies.
                if (_secureID == value) return;
                _secureID = value;
                OnPropertyChanged(nameof(SecureId));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int MarketId
        {
            get { return _marketId; }
            set
            {
                if (_marketId == value) return;
                _marketId = value;
                OnPropertyChanged(nameof(MarketId));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string PaxName
        {
            get { return _paxName; }
            set
            {
                if (_paxName == value) return;
                _paxName = value;
                OnPropertyChanged(nameof(PaxName));
            }
        }
        [XmlAttribute]
        [DataMember]
        public DateTime PickupDateTime
        {
            get { return _pickupDateTime; }
            set
            {
                // DateTime == compares only ticks and ignores Kind, so assigning the same clock
                // time with a different Kind, for example Utc instead of Local, returns here and
                // the stored Kind stays as it was.
                if (_pickupDateTime == value) return;
                _pickupDateTime = value;
                OnPropertyChanged(nameof(PickupDateTime));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string PickupLocationSummary
        {
            get { return _pickupLocationSummary; }
            set
            {
                if (_pickupLocationSummary == value) return;
                _pickupLocationSummary = value;
                OnPropertyChanged(nameof(PickupLocationSummary));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string PickupAddressName
        {
            get { return _pickupAddressName; }
            set
            {
                if (_pickupAddressName == value) return;
                _pickupAddressName = value;
                OnPropertyChanged(nameof(PickupAddressName));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string PickupAddressLine1
        {
            get { return _pickupAddressLine1; }
            set
            {
                if (_pickupAddressLine1 == value) return;
                _pickupAddressLine1 = value;
                OnPropertyChanged(nameof(PickupAddressLine1));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string PickupCity
        {
            get { return _pickupCity; }
            set
            {
                if (_pickupCity == value) return;
                _pickupCity = value;
                OnPropertyChanged(nameof(PickupCity));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string PickupState
        {
            get { return _pickupState; }
            set
            {
                if (_pickupState == value) return;
                _pickupState = value;
                OnPropertyChanged(nameof(PickupState));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string PickupCountry
        {
            get { return _pickupCountry; }
            set
            {
                if (_pickupCountry == value) return;
                _pickupCountry = value;
                OnPropertyChanged(nameof(PickupCountry));
            }
        }
        [XmlAttribute]
        [DataMember]
        public double PickupLat
        {
            get { return _pickupLat; }
            set
            {
                // For doubles, NaN never equals itself, so assigning NaN passes this check every
                // time and notifies again, while 0.0 and -0.0 compare equal, so switching between
                // them is skipped.
                if (_pickupLat == value) return;
                _pickupLat = value;
                OnPropertyChanged(nameof(PickupLat));
            }
        }
        [XmlAttribute]
        [DataMember]
        public double PickupLong
        {
            get { return _pickupLong; }
            set
            {
                if (_pickupLong == value) return;
                _pickupLong = value;
                OnPropertyChanged(nameof(PickupLong));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string DropoffLocationSummary
        {
            get { return _dropoffLocationSummary; }
            set
            {
                if (_dropoffLocationSummary == value) return;
                _dropoffLocationSummary = value;
                OnPropertyChanged(nameof(DropoffLocationSummary));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string DropoffAddressName
        {
            get { return _dropoffAddressName; }
            set
            {
                if (_dropoffAddressName == value) return;
                _dropoffAddressName = value;
                OnPropertyChanged(nameof(DropoffAddressName));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string DropoffAddressLine1
        {
            get { return _dropoffAddressLine1; }
            set
            {
                if (_dropoffAddressLine1 == value) return;
                _dropoffAddressLine1 = value;
                OnPropertyChanged(nameof(DropoffAddressLine1));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string DropoffCity
        {
            get { return _dropoffCity; }
            set
            {
                if (_dropoffCity == value) return;
                _dropoffCity = value;
                OnPropertyChanged(nameof(DropoffCity));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string DropoffState
        {
            get { return _dropoffState; }
            set
            {
                if (_dropoffState == value) return;
                _dropoffState = value;
                OnPropertyChanged(nameof(DropoffState));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string DropoffCountry
        {
            get { return _dropoffCountry; }
            set
            {
                if (_dropoffCountry == value) return;
                _dropoffCountry = value;
                OnPropertyChanged(nameof(DropoffCountry));
            }
        }
        [XmlAttribute]
        [DataMember]
        public double DropoffLat
        {
            get { return _dropoffLat; }
            set
            {
                if (_dropoffLat == value) return;
                _dropoffLat = value;
                OnPropertyChanged(nameof(DropoffLat));
            }
        }
        [XmlAttribute]
        [DataMember]
        public double DropoffLong
        {
            get { return _dropoffLong; }
            set
            {
                if (_dropoffLong == value) return;
                _dropoffLong = value;
                OnPropertyChanged(nameof(DropoffLong));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int MapDistance
        {
            get { return _mapDistance; }
            set
            {
                if (_mapDistance == value) return;
                _mapDistance = value;
                OnPropertyChanged(nameof(MapDistance));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int MapDuration
        {
            get { return _mapDuration; }
            set
            {
                if (_mapDuration == value) return;
                _mapDuration = value;
                OnPropertyChanged(nameof(MapDuration));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int CompanyId
        {
            get { return _companyId; }
            set
            {
                if (_companyId == value) return;
                _companyId = value;
                OnPropertyChanged(nameof(CompanyId));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string VehicleName
        {
            get { return _vehicleName; }
            set
            {
                if (_vehicleName == value) return;
                _vehicleName = value;
                OnPropertyChanged(nameof(VehicleName));
            }
        }
        [XmlAttribute]
        [DataMember]
        public double CustomerTotal
        {
            get { return _customerTotal; }
            set
            {
                if (_customerTotal == value) return;
                _customerTotal = value;
                OnPropertyChanged(nameof(CustomerTotal));
            }
        }
        [XmlAttribute]
        [DataMember]
        public double VendorTotal
        {
            get { return _vendorTotal; }
            set
            {
                if (_vendorTotal == value) return;
                _vendorTotal = value;
                OnPropertyChanged(nameof(VendorTotal));
            }
        }
        /// <summary>
        /// XmlSerializer writes this enum as its member name, not its number, so renaming a
        /// TripProcessState member changes the XML that is produced and accepted.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public TripProcessState TripProcessState
        {
            get { return _tripProcessState; }
            set
            {
                if (_tripProcessState == value) return;
                _tripProcessState = value;
                OnPropertyChanged(nameof(TripProcessState));
            }
        }
        /// <summary>
        /// XmlSerializer cannot map a Nullable&lt;DateTime&gt; to an XML attribute, so this one
        /// property is written as a child element instead.
        /// </summary>
        [XmlElement]
        [DataMember]
        public DateTime? StateTimeStamp
        {
            get { return _stateTimeStamp; }
            set
            {
                // Comparison of nullable values is lifted: two nulls are equal, null against a
                // value is unequal, and two values compare by ticks as with PickupDateTime.
                if (_stateTimeStamp == value) return;
                _stateTimeStamp = value;
                OnPropertyChanged(nameof(StateTimeStamp));
            }
        }
        #endregion
        /// <summary>
        /// Serialze a class to XML string
        /// </summary>
        /// <returns>XML serialized string</returns>
        public string ToXmlString()
        {
            // Builds the XML on every call from the current property values by passing this object
            // to the shared helper and calling ToString on what it returns; nothing is cached, so
            // later property changes appear in the next call.
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
