/*
 * Describes one quality call tied to a reservation: its type, the base call it relates to, a time
 * offset split into days, hours and minutes, free-text instructions, and which parties to contact
 * by phone, email or text message. Every property wraps a private field. When a property is given
 * a different value, it stores it and passes its own name to the OnPropertyChanged method
 * inherited from BaseBusinessEntity. Every member serializes as an attribute under XmlSerializer
 * and as a data member under DataContractSerializer, and Serializable also allows binary
 * serialization.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable()]
	[DataContractAttribute()]
	[XmlRootAttribute()]
	public class UserDefinedQualityCall:BaseBusinessEntity
	{
		#region Variables
        /// <summary>
        /// Defaults to 0, like every int here; nothing in this class checks the value.
        /// </summary>
        private int _qualityCallsDefinitionsID;
        private string _qualityCallType;
        private string _baseQualityCall;
        private bool _isProceedingBaseType;
        /// <summary>
        /// The offset is held as three separate short fields rather than one duration. Each field
        /// is limited to -32768..32767 and may be negative. This class never normalizes them, so 0
        /// days and 30 hours stays as given instead of becoming 1 day and 6 hours.
        /// </summary>
        private short _offSetDays;
        private short _offSetHours;
        private short _offSetMinutes;
        private string _instructions;
        /// <summary>
        /// Phone, email and text message share one shape: a bool for the booking agent, a bool for
        /// PAX and an Other string that starts null. That gives three independent choices per
        /// channel, with no rule that at least one is set.
        /// </summary>
        private bool _phoneBookingAgent;
        private bool _phonePAX;
        private string _phoneOther;
        private bool _emailBookingAgent;
        private bool _emailPAX;
        private string _emailOther;
        private bool _textMsgBookingAgent;
        private bool _textMsgPAX;
        private string _textMsgOther;
        /// <summary>
        /// Links the call to a reservation by number only; the value is 0 until set.
        /// </summary>
        private int _reservationID;
        /// <summary>
        /// Unlike the other string fields, these four start as string.Empty. XmlSerializer
        /// therefore writes them as empty attributes while they are unset, instead of omitting them
        /// as it does for the null fields above.
        /// </summary>
        private string _associateName = string.Empty ;
        private string _associatePhoneNumber = string.Empty ;
        private string _associateEmailAddress = string.Empty ;
        private string _UDQCType = string.Empty;
		#endregion
		#region Properties
        [DataMember()]
        [XmlAttribute()]
        public int QualityCallsDefinitionsID
        {
            get { return _qualityCallsDefinitionsID; }
            set
            {
                // Change guard repeated in every setter: an equal value skips both the store and
                // the OnPropertyChanged call, so listeners hear only about real changes.
                if (_qualityCallsDefinitionsID != value)
                {
                    _qualityCallsDefinitionsID = value; 
                    OnPropertyChanged("QualityCallsDefinitionsID");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public string QualityCallType
        {
            get { return _qualityCallType; }
            set
            {
                // Strings are compared by value, so assigning the same text again does not notify,
                // but going from null to empty string does, because the two are unequal.
                if (_qualityCallType != value)
                {
                    _qualityCallType = value;
                    OnPropertyChanged("QualityCallType");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public string BaseQualityCall
        {
            get { return _baseQualityCall; }
            set
            {
                if (_baseQualityCall != value)
                {
                    _baseQualityCall = value;
                    OnPropertyChanged("BaseQualityCall");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public bool IsProceedingBaseType
        {
            get { return _isProceedingBaseType; }
            set
            {
                // Stored and serialized as a plain flag; no code in this class reads it or adjusts
                // the offsets because of it.
                if (_isProceedingBaseType != value)
                {
                    _isProceedingBaseType = value;
                    OnPropertyChanged("IsProceedingBaseType");
                }
            }
        }
        /// <summary>
        /// XmlSerializer writes a short as a plain number, and reading back text outside the short
        /// range fails rather than clipping the value.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public short OffSetDays
        {
            get { return _offSetDays; }
            set
            {
                if (_offSetDays != value)
                {
                    _offSetDays = value;
                    OnPropertyChanged("OffSetDays");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public short OffSetHours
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
        [DataMember()]
        [XmlAttribute()]
        public short OffSetMinutes
        {
            get { return _offSetMinutes; }
            set
            {
                if (_offSetMinutes != value)
                {
                    _offSetMinutes = value;
                    OnPropertyChanged("OffSetMinutes");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public string Instructions
        {
            // Stored and compared as whole text; this class sets no length limit.
            get { return _instructions; }
            set
            {
                if (_instructions != value)
                {
                    _instructions = value;
                    OnPropertyChanged("Instructions");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public bool PhoneBookingAgent
        {
            get { return _phoneBookingAgent; }
            set
            {
                if (_phoneBookingAgent != value)
                {
                    _phoneBookingAgent = value;
                    OnPropertyChanged("PhoneBookingAgent");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public bool PhonePAX
        {
            get { return _phonePAX; }
            set
            {
                if (_phonePAX != value)
                {
                    _phonePAX = value;
                    OnPropertyChanged("PhonePAX");
                }
            }
        }
        /// <summary>
        /// Free text beside the two bool phone flags. Null and empty differ both to the setter and
        /// to XmlSerializer, which omits a null attribute but writes an empty one.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public string PhoneOther
        {
            get { return _phoneOther; }
            set
            {
                if (_phoneOther != value)
                {
                    _phoneOther = value;
                    OnPropertyChanged("PhoneOther");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public bool EmailBookingAgent
        {
            get { return _emailBookingAgent; }
            set
            {
                if (_emailBookingAgent != value)
                {
                    _emailBookingAgent = value;
                    OnPropertyChanged("EmailBookingAgent");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public bool EmailPAX
        {
            get { return _emailPAX; }
            set
            {
                if (_emailPAX != value)
                {
                    _emailPAX = value;
                    OnPropertyChanged("EmailPAX");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public string EmailOther
        {
            get { return _emailOther; }
            set
            {
                if (_emailOther != value)
                {
                    _emailOther = value;
                    OnPropertyChanged("EmailOther");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public bool TextMsgBookingAgent
        {
            get { return _textMsgBookingAgent; }
            set
            {
                if (_textMsgBookingAgent != value)
                {
                    _textMsgBookingAgent = value;
                    OnPropertyChanged("TextMsgBookingAgent");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public bool TextMsgPAX
        {
            get { return _textMsgPAX; }
            set
            {
                if (_textMsgPAX != value)
                {
                    _textMsgPAX = value;
                    OnPropertyChanged("TextMsgPAX");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public string TextMsgOther
        {
            get { return _textMsgOther; }
            set
            {
                if (_textMsgOther != value)
                {
                    _textMsgOther = value;
                    OnPropertyChanged("TextMsgOther");
                }
            }
        }
        [DataMember()]
        [XmlAttribute()]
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
        [DataMember()]
        [XmlAttribute()]
        public string AssociateName
        {
            get { return _associateName; }
            set
            {
                // Same guard as the setters above, written on one line: only a different string is
                // stored and announced.
                if (_associateName != value)
                { _associateName = value; OnPropertyChanged("AssociateName"); }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string AssociatePhoneNumber
        {
            get { return _associatePhoneNumber; }
            set
            {
                if (_associatePhoneNumber != value)
                { _associatePhoneNumber = value; OnPropertyChanged("AssociatePhoneNumber"); }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public string AssociateEmailAddress
        {
            get { return _associateEmailAddress; }
            set
            {
                if (_associateEmailAddress != value)
                { _associateEmailAddress = value; OnPropertyChanged("AssociateEmailAddress"); }
            }
        }

        /// <summary>
        /// UDQCType is separate from QualityCallType; neither property reads or sets the other.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public string UDQCType
        {
            get { return _UDQCType; }
            set
            {
                if (_UDQCType != value)
                { _UDQCType = value; OnPropertyChanged("UDQCType"); }
            }
        }

		#endregion
	}
}
