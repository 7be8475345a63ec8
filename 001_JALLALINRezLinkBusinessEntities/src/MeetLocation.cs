/*
 * Holds one meet-location record as a bindable entity that both the XML serializer and the
 * data-contract serializer can write. Every property maps to an XML attribute and a data member,
 * so an instance serializes as a single element with no child elements. Each setter compares the
 * incoming value with its backing field. Only when they differ does it store the value and call
 * the inherited OnPropertyChanged with the property name, so assigning an unchanged value is
 * silent. MeetLocationCollection holds these records and turns the whole list into an XML string.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    ///  Implemetation class for MeetLocation
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot]
    public class MeetLocation : BaseBusinessEntity
    {
        #region Private Members
        /// <summary>
        /// Numeric and boolean fields start at their type defaults. A data-contract deserializer
        /// skips these initializers but leaves the same 0 or false, so a member missing from the
        /// input reads the same either way.
        /// </summary>
        private Int32 _addressMeetLocationID = 0;
        private Int32 _addressBookID = 0;
        /// <summary>
        /// String fields have no initializer and stay null until set. The XML serializer writes no
        /// attribute for a null string, so an unset title, code, name or meet text is absent from
        /// the output rather than empty.
        /// </summary>
        private String _title;
        private Int32 _airlineID = 0;
        private String _airlineCode2;
        private String _airlineCode3;
        private String _airlineName;
        private Int32 _associateID = 0;
        private String _meetText;
        private Int32 _chargeTypeID = 0;
        private decimal _chargeAmount = 0;
        private Boolean _defaultMeet = false;
        private Boolean _bizRideOnly = false;
        private Boolean _ZalreTorOnly = false;

        #endregion

        #region Public Properties

        #region Primary Properties

        [DataMember]
        [XmlAttribute]
        public Int32 AddressMeetLocationID
        {
            get { return _addressMeetLocationID; }
            set
            {
                // Because of this guard, assigning the same ID again neither touches the field nor
                // raises a notification.
                if (_addressMeetLocationID != value)
                {
                    _addressMeetLocationID = value;
                    this.OnPropertyChanged("AddressMeetLocationID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Int32 AddressBookID
        {
            get { return _addressBookID; }
            set
            {
                if (_addressBookID != value)
                {
                    _addressBookID = value;
                    this.OnPropertyChanged("AddressBookID");
                }
            }
        }

        /// <summary>
        /// In XML this value is written under the attribute name MeetName, while the data contract
        /// keeps the member name Title, so the two formats name the same value differently.
        /// </summary>
        [DataMember]
        [XmlAttribute(AttributeName = "MeetName")]
        public String Title
        {
            get { return _title; }
            set
            {
                // String inequality compares contents case-sensitively, so changing "abc" to "ABC"
                // counts as a change, and so does changing null to an empty string.
                if (_title != value)
                {
                    _title = value;
                    // The literal is the only link between the notification and this property, so
                    // it must be edited together with any rename of the property.
                    this.OnPropertyChanged("Title");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Int32 AirlineID
        {
            get { return _airlineID; }
            set
            {
                if (_airlineID != value)
                {
                    _airlineID = value;
                    this.OnPropertyChanged("AirlineID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public String AirlineCode2
        {
            get { return _airlineCode2; }
            set
            {
                if (_airlineCode2 != value)
                {
                    _airlineCode2 = value;
                    this.OnPropertyChanged("AirlineCode2");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public String AirlineCode3
        {
            get { return _airlineCode3; }
            set
            {
                if (_airlineCode3 != value)
                {
                    _airlineCode3 = value;
                    this.OnPropertyChanged("AirlineCode3");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public String AirlineName
        {
            get { return _airlineName; }
            set
            {
                if (_airlineName != value)
                {
                    _airlineName = value;
                    this.OnPropertyChanged("AirlineName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Int32 AssociateID
        {
            get { return _associateID; }
            set
            {
                if (_associateID != value)
                {
                    _associateID = value;
                    this.OnPropertyChanged("AssociateID");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "MeetText")]
        public String MeetText
        {
            get { return _meetText; }
            set
            {
                if (_meetText != value)
                {
                    _meetText = value;
                    this.OnPropertyChanged("MeetText");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Int32 ChargeTypeID
        {
            get { return _chargeTypeID; }
            set
            {
                if (_chargeTypeID != value)
                {
                    _chargeTypeID = value;
                    this.OnPropertyChanged("ChargeTypeID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public decimal ChargeAmount
        {
            get { return _chargeAmount; }
            set
            {
                // Decimal equality ignores scale: with 5.0 stored, assigning 5.00 compares equal,
                // so the field keeps 5.0 and no notification is raised.
                if (_chargeAmount != value)
                {
                    _chargeAmount = value;
                    this.OnPropertyChanged("ChargeAmount");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Boolean DefaultMeet
        {
            get { return _defaultMeet; }
            set
            {
                // Flags default to false, so on a fresh instance assigning true raises a
                // notification and assigning false does not.
                if (_defaultMeet != value)
                {
                    _defaultMeet = value;
                    this.OnPropertyChanged("DefaultMeet");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Boolean BizRideOnly
        {
            get { return _bizRideOnly; }
            set
            {
                if (_bizRideOnly != value)
                {
                    _bizRideOnly = value;
                    this.OnPropertyChanged("BizRideOnly");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public Boolean ZalreTorOnly
        {
            get { return _ZalreTorOnly; }
            set
            {
                if (_ZalreTorOnly != value)
                {
                    _ZalreTorOnly = value;
                    this.OnPropertyChanged("ZalreTorOnly");
                }
            }
        }
        #endregion

        #region Secondary Properties

        #endregion

        #endregion
    }
}
