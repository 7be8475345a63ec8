/*
 * Records one credit card processing attempt: which reservation and card it was for, the amount,
 * the process run, whether it succeeded, and what the processor returned, including the raw XML
 * sent and received. Each value is kept in a private field behind a property that is both a data
 * member and an XML attribute. Setters call OnPropertyChanged, inherited from BaseBusinessEntity,
 * with the property's name, mostly only when the value really changes. Dates and timestamps are
 * kept as strings and are never parsed here.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [XmlRoot(ElementName = "CreditCardProcessing")]
    public class CreditCardProcessing : BaseBusinessEntity
    {
        private int _creditCardProcessingID;
        [DataMember, XmlAttribute]
        public int CreditCardProcessingID
        {
            get
            {
                return _creditCardProcessingID;
            }

            set
            {
                // Comparing before assigning means setting the same value again raises no
                // notification, so listeners see only real changes.
                if (_creditCardProcessingID != value)
                {
                    _creditCardProcessingID = value;
                    // The name is a literal string, so renaming the property without changing this
                    // text makes listeners miss the change.
                    OnPropertyChanged("CreditCardProcessingID");
                }
            }
        }

        private int _reservationID;
        [DataMember, XmlAttribute]
        public int ReservationID
        {
            get
            {
                return _reservationID;
            }

            set
            {
                if (_reservationID != value)
                {
                    _reservationID = value;
                    OnPropertyChanged("ReservationID");
                }
            }
        }

        private int _cardID;
        [DataMember, XmlAttribute]
        public int CardID
        {
            get
            {
                return _cardID;
            }

            set
            {
                if (_cardID != value)
                {
                    _cardID = value;
                    OnPropertyChanged("CardID");
                }
            }
        }

        /// <summary>
        /// Decimal holds currency amounts without binary rounding, so 10.10 stays exactly 10.10.
        /// </summary>
        private decimal _transactionAmount;
        [DataMember, XmlAttribute]
        public decimal TransactionAmount
        {
            get
            {
                return _transactionAmount;
            }

            // Unlike the other setters, this one has no equality check, so assigning the same
            // amount still raises a notification.
            set
            {
                _transactionAmount = value;
                OnPropertyChanged("TransactionAmount");
            }
        }

        /// <summary>
        /// Unlike most string fields here, this one starts null, and XmlSerializer writes no
        /// attribute for a null string.
        /// </summary>
        private string _process;
        [DataMember, XmlAttribute]
        public string Process
        {
            get
            {
                return _process;
            }

            set
            {
                // String != compares by content, ordinal and case-sensitive, so "Auth" and "auth"
                // count as different and raise a notification.
                if (_process != value)
                {
                    _process = value;
                    OnPropertyChanged("Process");
                }
            }
        }

        /// <summary>
        /// Starts false, so a record that is never updated reads as unsuccessful.
        /// </summary>
        private bool _processSuccessful;
        [DataMember, XmlAttribute]
        public bool ProcessSuccessful
        {
            get
            {
                return _processSuccessful;
            }

            set
            {
                if (_processSuccessful != value)
                {
                    _processSuccessful = value;
                    OnPropertyChanged("ProcessSuccessful");
                }
            }
        }

        /// <summary>
        /// Starting at empty gives a new or XmlSerializer-built instance an empty attribute instead
        /// of a missing one. DataContractSerializer does not run field initializers, so a member
        /// missing from its data stays null.
        /// </summary>
        private string _processor = string.Empty;
        [DataMember, XmlAttribute]
        public string Processor
        {
            get
            {
                return _processor;
            }

            set
            {
                if (_processor != value)
                {
                    _processor = value;
                    OnPropertyChanged("Processor");
                }
            }
        }

        /// <summary>
        /// The processor's reference, authorization and result-code values are stored as opaque
        /// strings with no format checks.
        /// </summary>
        private string _processorReferenceNumber = string.Empty;
        [DataMember, XmlAttribute]
        public string ProcessorReferenceNumber
        {
            get
            {
                return _processorReferenceNumber;
            }

            set
            {
                if (_processorReferenceNumber != value)
                {
                    _processorReferenceNumber = value;
                    OnPropertyChanged("ProcessorReferenceNumber");
                }
            }
        }

        private string _processorAuthorizationNumber = string.Empty;
        [DataMember, XmlAttribute]
        public string ProcessorAuthorizationNumber
        {
            get
            {
                return _processorAuthorizationNumber;
            }

            set
            {
                if (_processorAuthorizationNumber != value)
                {
                    _processorAuthorizationNumber = value;
                    OnPropertyChanged("ProcessorAuthorizationNumber");
                }
            }
        }

        private string _processorResultCode = string.Empty;
        [DataMember, XmlAttribute]
        public string ProcessorResultCode
        {
            get
            {
                return _processorResultCode;
            }

            set
            {
                if (_processorResultCode != value)
                {
                    _processorResultCode = value;
                    OnPropertyChanged("ProcessorResultCode");
                }
            }
        }

        /// <summary>
        /// Starts null and stays a free-form string, so no time format or time zone is enforced.
        /// </summary>
        private string _processorTimeStamp;
        [DataMember, XmlAttribute]
        public string ProcessorTimeStamp
        {
            get
            {
                return _processorTimeStamp;
            }

            set
            {
                if (_processorTimeStamp != value)
                {
                    _processorTimeStamp = value;
                    OnPropertyChanged("ProcessorTimeStamp");
                }
            }
        }

        /// <summary>
        /// The raw XML exchanged is stored as an attribute value, and XmlSerializer escapes its
        /// markup characters when writing it out.
        /// </summary>
        private string _xmlSent = string.Empty;
        [DataMember, XmlAttribute]
        public string XMLSent
        {
            get
            {
                return _xmlSent;
            }

            set
            {
                if (_xmlSent != value)
                {
                    _xmlSent = value;
                    OnPropertyChanged("XMLSent");
                }
            }
        }

        private string _xmlReceived = string.Empty;
        [DataMember, XmlAttribute]
        public string XMLReceived
        {
            get
            {
                return _xmlReceived;
            }

            set
            {
                if (_xmlReceived != value)
                {
                    _xmlReceived = value;
                    OnPropertyChanged("XMLReceived");
                }
            }
        }

        /// <summary>
        /// The creation date is text in whatever format the caller supplies.
        /// </summary>
        private string _createdDate = string.Empty;
        [DataMember, XmlAttribute]
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }

            set
            {
                if (_createdDate != value)
                {
                    _createdDate = value;
                    OnPropertyChanged("CreatedDate");
                }
            }
        }
    }
}
