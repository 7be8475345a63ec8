/*
 * Holds the settings for one vendor confirmation: whether to send it, the recipient, fax and
 * email, four hide or show flags, and extra instructions. The class derives from
 * BaseBusinessEntity. Each setter stores a new value only when it differs, then raises
 * OnPropertyChanged with the property name.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [XmlRoot(ElementName = "VendorConfirmation")]
    [DataContract]
    public class VendorConfirmation : BaseBusinessEntity
    {
        /// <summary>
        /// All flags start false and all strings start empty. A fresh instance therefore has Send
        /// false and writes every attribute, empty strings included.
        /// </summary>
        bool _send = false;
        string _recipient = string.Empty;
        string _fax = string.Empty;
        string _email = string.Empty;
        bool _hidePricing = false;
        bool _showDriver = false;
        bool _showAffiliate = false;
        bool _hidePickupTime = false;
        string _otherInstruction = string.Empty;

        [XmlAttribute,
            DataMember]
        public bool Send { 
            get { return _send; }
            set
            {
                // Repeating the current value raises no notice, so binding the same flag twice
                // stays quiet.
                if (_send != value)
                {
                    _send = value;
                    OnPropertyChanged("Send");
                }
            }
        }

        /// <summary>
        /// Recipient is separate from Fax and Email; setting it fills neither.
        /// </summary>
        [XmlAttribute,
            DataMember]
        public string Recipient { 
            get { return _recipient; }
            set
            {
                if (_recipient != value)
                {
                    _recipient = value;
                    OnPropertyChanged("Recipient");
                }
            }
        }

        /// <summary>
        /// Fax and Email are plain strings with no format check, so any text, empty included, is
        /// stored.
        /// </summary>
        [XmlAttribute,
            DataMember]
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

        [XmlAttribute,
            DataMember]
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
        /// The Hide and Show flags are independent booleans. Nothing here ties one to another, so
        /// any mix of the four can be set.
        /// </summary>
        [XmlAttribute,
            DataMember]
        public bool HidePricing 
        { 
            get { return _hidePricing; }
            set
            {
                if (_hidePricing != value)
                {
                    _hidePricing = value;
                    OnPropertyChanged("HidePricing");
                }
            }
        }

        [XmlAttribute,
            DataMember]
        public bool ShowDriver 
        { 
            get { return _showDriver; }
            set
            {
                if (_showDriver != value)
                {
                    _showDriver = value;
                    OnPropertyChanged("ShowDriver");
                }
            }
        }

        [XmlAttribute,
            DataMember]
        public bool ShowAffiliate 
        { 
            get { return _showAffiliate; }
            set
            {
                if (_showAffiliate != value)
                {
                    _showAffiliate = value;
                    OnPropertyChanged("ShowAffiliate");
                }
            }
        }

        [XmlAttribute,
            DataMember]
        public bool HidePickupTime
        { 
            get { return _hidePickupTime; }
            set
            {
                if (_hidePickupTime != value)
                {
                    _hidePickupTime = value;
                    OnPropertyChanged("HidePickupTime");
                }
            }
        }

        /// <summary>
        /// Free text stored as given; an empty string is written as an empty attribute, not left
        /// out.
        /// </summary>
        [XmlAttribute,
            DataMember]
        public string OtherInstruction 
        { 
            get { return _otherInstruction; }
            set
            {
                if (_otherInstruction != value)
                {
                    _otherInstruction = value;
                    OnPropertyChanged("OtherInstruction");
                }
            }
        }
    }
}
