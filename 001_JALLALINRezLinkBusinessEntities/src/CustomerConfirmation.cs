/*
 * Holds the options for sending a confirmation to a customer: whether to send it, the recipient,
 * the delivery method, fax and email targets, display flags that hide pricing or pickup time or
 * show driver and affiliate, extra instructions, the confirmation type, and who sent it and when.
 * Each property is backed by a private field and serialized as an XML attribute and data member.
 * Its setter raises OnPropertyChanged only when the value changes. The strings start empty, except
 * the date-time, which starts null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Serializable lets field-based serializers copy the private fields directly, so for them
    /// renaming a backing field changes the stored shape, while the XML and data contract names
    /// follow the properties.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "CustomerConfirmation")]
    public class CustomerConfirmation : BaseBusinessEntity
    {
        /// <summary>
        /// The explicit false matches the bool default, so a new instance is not marked for sending
        /// until Send is set.
        /// </summary>
        private bool _send = false;
        [DataMember, XmlAttribute]
        public bool Send
        {
            get
            {
                return _send;
            }

            set
            {
                // Skipping equal values keeps repeated assignments from raising change
                // notifications.
                if (_send != value)
                {
                    _send = value;
                    OnPropertyChanged("Send");
                }
            }
        }

        private string _recipient = string.Empty;
        [DataMember, XmlAttribute]
        public string Recipient
        {
            get
            {
                return _recipient;
            }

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
        /// Delivery method is free text, and nothing in this class ties it to the Fax or Email
        /// values or checks that the matching one is filled.
        /// </summary>
        private string _deliveryMethod = string.Empty;
        [DataMember, XmlAttribute]
        public string DeliveryMethod
        {
            get
            {
                return _deliveryMethod;
            }

            set
            {
                if (_deliveryMethod != value)
                {
                    _deliveryMethod = value;
                    OnPropertyChanged("DeliveryMethod");
                }
            }
        }

        /// <summary>
        /// Fax and Email are stored as given, with no format check on either.
        /// </summary>
        private string _fax = string.Empty;
        [DataMember, XmlAttribute]
        public string Fax
        {
            get
            {
                return _fax;
            }

            set
            {
                if (_fax != value)
                {
                    _fax = value;
                    OnPropertyChanged("Fax");
                }
            }
        }

        private string _email = string.Empty;
        [DataMember, XmlAttribute]
        public string Email
        {
            get
            {
                return _email;
            }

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
        /// The four display flags start false, so by default pricing and pickup time are shown and
        /// driver and affiliate details are not.
        /// </summary>
        private bool _hidePricing = false;
        [DataMember, XmlAttribute]
        public bool HidePricing
        {
            get
            {
                return _hidePricing;
            }

            set
            {
                if (_hidePricing != value)
                {
                    _hidePricing = value;
                    OnPropertyChanged("HidePricing");
                }
            }
        }

        private bool _showDriver = false;
        [DataMember, XmlAttribute]
        public bool ShowDriver
        {
            get
            {
                return _showDriver;
            }

            set
            {
                if (_showDriver != value)
                {
                    _showDriver = value;
                    OnPropertyChanged("ShowDriver");
                }
            }
        }

        private bool _showAffiliate = false;
        [DataMember, XmlAttribute]
        public bool ShowAffiliate
        {
            get
            {
                return _showAffiliate;
            }

            set
            {
                if (_showAffiliate != value)
                {
                    _showAffiliate = value;
                    OnPropertyChanged("ShowAffiliate");
                }
            }
        }

        private bool _hidePickupTime = false;
        [DataMember, XmlAttribute]
        public bool HidePickupTime
        {
            get
            {
                return _hidePickupTime;
            }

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
        /// Starts empty rather than null, so XmlSerializer writes an empty attribute even when no
        /// instruction is given.
        /// </summary>
        private string _otherInstruction = string.Empty;
        [DataMember, XmlAttribute]
        public string OtherInstruction
        {
            get
            {
                return _otherInstruction;
            }

            set
            {
                if (_otherInstruction != value)
                {
                    _otherInstruction = value;
                    OnPropertyChanged("OtherInstruction");
                }
            }
        }

        private string _confirmationType = string.Empty;
        [DataMember, XmlAttribute]
        public string ConfirmationType
        {
            get
            {
                return _confirmationType;
            }

            set
            {
                if (_confirmationType != value)
                {
                    _confirmationType = value;
                    OnPropertyChanged("ConfirmationType");
                }
            }
        }

        private string _confirmationSentBy = string.Empty;
        [DataMember, XmlAttribute]
        public string ConfirmationSentBy
        {
            get
            {
                return _confirmationSentBy;
            }

            set
            {
                if (_confirmationSentBy != value)
                {
                    _confirmationSentBy = value;
                    OnPropertyChanged("ConfirmationSentBy");
                }
            }
        }

        /// <summary>
        /// The field is named for the sent time, but serialization and notifications use the
        /// property name ConfirmationDateTime. Field-based serialization stores this field name
        /// instead.
        /// </summary>
        private string _confirmationSentDateTime;
        [DataMember, XmlAttribute]
        public string ConfirmationDateTime
        {
            get
            {
                return _confirmationSentDateTime;
            }

            set
            {
                // The field starts null, so the first non-null assignment always raises a
                // notification, and until then XmlSerializer writes no attribute.
                if (_confirmationSentDateTime != value)
                {
                    _confirmationSentDateTime = value;
                    OnPropertyChanged("ConfirmationDateTime");
                }
            }
        }
    }
}
