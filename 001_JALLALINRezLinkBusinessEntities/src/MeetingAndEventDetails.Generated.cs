/*
 * Carries a reduced set of meeting or event fields: the ID, the description, three user label
 * pairs and a price code. It notifies through the inherited OnPropertyChanged only when a setter
 * receives a different value. Properties are marked for XmlSerializer as attributes and for
 * DataContractSerializer as members. Unlike MeetingAndEvent, its fields have no initializers and
 * change events use string literals rather than nameof.
 */
using JALLALIN.RezLink.Serialization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The root name is a literal string, so renaming the class leaves the XML element name
    /// unchanged. Unlike its sibling entities, the class has no Serializable attribute.
    /// </summary>
    [XmlRoot(ElementName = "MeetingAndEventDetails")]
    [DataContract()]
    public class MeetingAndEventDetails : BaseBusinessEntity
    {
        /// <summary>
        /// With no initializers, every string field starts null and both ints start at 0.
        /// XmlSerializer therefore omits unset label and description attributes.
        /// </summary>
        private int _meetingEventID;
        private string _meetingAndEventDesc;
        private string _userLabel1;
        private string _userLabel1Value;
        private string _userLabel2;
        private string _userLabel2Value;
        private string _userLabel3;
        private string _userLabel3Value;
        private int _priceCodeID;

        [XmlAttribute()]
        [DataMember()]
        public int MeetingEventID 
        {
            get
            {
                return _meetingEventID;
            }

            set
            {
                // Re-assigning the current ID is a no-op, so only real changes are announced.
                if (_meetingEventID != value)
                {
                    _meetingEventID = value;

                    // The literal must match the property name exactly, because a rename of the
                    // property does not update it.
                    OnPropertyChanged("MeetingEventID");
                }
            }
        }

        [XmlAttribute()]
        [DataMember()]
        public string MeetingAndEventDesc 
        {
            get
            {
                return _meetingAndEventDesc;
            }

            set
            {
                // Because fields start null, the first assignment of any non-null string, even an
                // empty one, counts as a change and notifies.
                if (_meetingAndEventDesc != value)
                {
                    _meetingAndEventDesc = value;

                    OnPropertyChanged("MeetingAndEventDesc");
                }
            }
        }

        [XmlAttribute()]
        [DataMember()]
        public string UserLabel1 
        {
            get
            {
                return _userLabel1;
            }

            set
            {
                // Each label and its value are stored independently; nothing requires a value when
                // a label is set, or the reverse.
                if (_userLabel1 != value)
                {
                    _userLabel1 = value;

                    OnPropertyChanged("UserLabel1");
                }
            }
        }

        [XmlAttribute()]
        [DataMember()]
        public string UserLabel1Value 
        {
            get
            {
                return _userLabel1Value;
            }

            set
            {
                if (_userLabel1Value != value)
                {
                    _userLabel1Value = value;

                    OnPropertyChanged("UserLabel1Value");
                }
            }
        }

        [XmlAttribute()]
        [DataMember()]
        public string UserLabel2 
        {
            get
            {
                return _userLabel2;
            }

            set
            {
                if (_userLabel2 != value)
                {
                    _userLabel2 = value;

                    OnPropertyChanged("UserLabel2");
                }
            }
        }

        [XmlAttribute()]
        [DataMember()]
        public string UserLabel2Value 
        {
            get
            {
                return _userLabel2Value;
            }

            set
            {
                if (_userLabel2Value != value)
                {
                    _userLabel2Value = value;

                    OnPropertyChanged("UserLabel2Value");
                }
            }
        }

        [XmlAttribute()]
        [DataMember()]
        public string UserLabel3 
        {
            get
            {
                return _userLabel3;
            }

            set
            {
                if (_userLabel3 != value)
                {
                    _userLabel3 = value;

                    OnPropertyChanged("UserLabel3");
                }
            }
        }

        [XmlAttribute()]
        [DataMember()]
        public string UserLabel3Value 
        {
            get
            {
                return _userLabel3Value;
            }

            set
            {
                if (_userLabel3Value != value)
                {
                    _userLabel3Value = value;

                    OnPropertyChanged("UserLabel3Value");
                }
            }
        }

        [XmlAttribute()]
        [DataMember()]
        public int PriceCodeID 
        {
            get
            {
                return _priceCodeID;
            }

            set
            {
                // PriceCodeID accepts any int; 0 is both the default and a value that can be set
                // without raising a notification.
                if (_priceCodeID != value)
                {
                    _priceCodeID = value;

                    OnPropertyChanged("PriceCodeID");
                }
            }
        }
    } // End of Class definition
} // End of namespace 
