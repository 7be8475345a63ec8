/*
 * Describes one meet location tied to an address book entry and an associate: its name and text,
 * flags for how and where the meet happens, terminal and arrival type, and three child collections
 * of airlines, charges and vehicles. Scalar members use the shared guarded setter, which stores a
 * value and calls OnPropertyChanged only when it differs. The three collections are plain
 * auto-properties. Scalars serialize as XML attributes, while each collection becomes a wrapper
 * element holding its items.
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
    /// Representation of the traveler company's USPs for meet locations
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "AutoMeetLocation")]
    [DataContract]
    public class AutoMeetLocation : BaseBusinessEntity
    {
        /// <summary>
        /// The three ID fields start at zero, and nothing here checks that they refer to existing
        /// records.
        /// </summary>
        private int _AddressMeetLocationID;
        private int _AddressBookID;
        private int _AssociateID;
        /// <summary>
        /// The string fields start as empty strings instead of null, so the getters return non-null
        /// text and XmlSerializer writes these attributes even when they were never set.
        /// </summary>
        private string _meetName = string.Empty;
        private string _MeetText = string.Empty;
        /// <summary>
        /// The seven flags are independent bools that default to false, and nothing here stops
        /// pairs such as BizRideDefault and BizRideOnly from both being true.
        /// </summary>
        private bool _DefaultMeet;
        private bool _BizRideDefault;
        private bool _BizRideOnly;
        private bool _ZalreTorOnly;
        private bool _DifficultMeetLocation;
        private bool _BaggageMeet;
        private bool _Curbside;
        private string _Terminal = string.Empty;
        private string _InternationalDomesticArrival = string.Empty;


        #region XML Properties
        [XmlAttribute]
        [DataMember]
        public int AddressMeetLocationID
        {
            get { return _AddressMeetLocationID; }
            set
            {
                if (_AddressMeetLocationID == value) return;
                _AddressMeetLocationID = value;
                OnPropertyChanged(nameof(AddressMeetLocationID));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int AddressBookID
        {
            get { return _AddressBookID; }
            set
            {
                if (_AddressBookID == value) return;
                _AddressBookID = value;
                OnPropertyChanged(nameof(AddressBookID));
            }
        }
        [XmlAttribute]
        [DataMember]
        public int AssociateID
        {
            get { return _AssociateID; }
            set
            {
                if (_AssociateID == value) return;
                _AssociateID = value;
                OnPropertyChanged(nameof(AssociateID));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string MeetName
        {
            get { return _meetName; }
            set
            {
                if (_meetName == value) return;
                _meetName = value;
                OnPropertyChanged(nameof(MeetName));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string MeetText
        {
            get { return _MeetText; }
            set
            {
                if (_MeetText == value) return;
                _MeetText = value;
                OnPropertyChanged(nameof(MeetText));
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool DefaultMeet
        {
            get { return _DefaultMeet; }
            set
            {
                // For a bool the check lets only a real flip through, so setting a flag to the
                // value it already has raises no notification.
                if (_DefaultMeet == value) return;
                _DefaultMeet = value;
                OnPropertyChanged(nameof(DefaultMeet));
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool BizRideDefault
        {
            get { return _BizRideDefault; }
            set
            {
                if (_BizRideDefault == value) return;
                _BizRideDefault = value;
                OnPropertyChanged(nameof(BizRideDefault));
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool BizRideOnly
        {
            get { return _BizRideOnly; }
            set
            {
                if (_BizRideOnly == value) return;
                _BizRideOnly = value;
                OnPropertyChanged(nameof(BizRideOnly));
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool ZalreTorOnly
        {
            get { return _ZalreTorOnly; }
            set
            {
                if (_ZalreTorOnly == value) return;
                _ZalreTorOnly = value;
                OnPropertyChanged(nameof(ZalreTorOnly));
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool DifficultMeetLocation
        {
            get { return _DifficultMeetLocation; }
            set
            {
                if (_DifficultMeetLocation == value) return;
                _DifficultMeetLocation = value;
                OnPropertyChanged(nameof(DifficultMeetLocation));
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool BaggageMeet
        {
            get { return _BaggageMeet; }
            set
            {
                if (_BaggageMeet == value) return;
                _BaggageMeet = value;
                OnPropertyChanged(nameof(BaggageMeet));
            }
        }
        [XmlAttribute]
        [DataMember]
        public bool Curbside
        {
            get { return _Curbside; }
            set
            {
                if (_Curbside == value) return;
                _Curbside = value;
                OnPropertyChanged(nameof(Curbside));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string Terminal
        {
            get { return _Terminal; }
            set
            {
                if (_Terminal == value) return;
                _Terminal = value;
                OnPropertyChanged(nameof(Terminal));
            }
        }
        [XmlAttribute]
        [DataMember]
        public string InternationalDomesticArrival
        {
            get { return _InternationalDomesticArrival; }
            set
            {
                if (_InternationalDomesticArrival == value) return;
                _InternationalDomesticArrival = value;
                OnPropertyChanged(nameof(InternationalDomesticArrival));
            }
        }
        /// <summary>
        /// The three collections have no backing field and no change check, so assigning them never
        /// calls OnPropertyChanged and they hold their type's default until set; XmlArrayItem lists
        /// each collection's entries under a wrapper element named after the property.
        /// </summary>
        [XmlArrayItem]
        [DataMember]
        public AutoMeetLocationAirlineCollection AutoMeetLocationAirlineCollection { get; set; }
        [XmlArrayItem]
        [DataMember]
        public AutoMeetLocationChargeCollection AutoMeetLocationChargeCollection { get; set; }
        [XmlArrayItem]
        [DataMember]
        public AutoMeetLocationVehicleCollection AutoMeetLocationVehicleCollection { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs to create the object while reading;
        /// it leaves every field at its initializer or default.
        /// </summary>
        public AutoMeetLocation()
        {
        }
        #endregion
    }
}
