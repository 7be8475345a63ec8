/*
 * Carries one card authorization: the card and reservation it concerns, the amount, and what the
 * processor returned, including the raw XML exchanged. Each property keeps a private backing
 * field, and its setter calls the inherited OnPropertyChanged only when the new value differs, so
 * bound listeners hear of real changes and nothing else. Every value is both a DataMember and an
 * XML attribute on a CardAuthorizationRequest root with no namespace. ToXmlString turns the object
 * into text through the shared XML helper.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(Namespace="", ElementName = "CardAuthorizationRequest")]
    public class CardAuthorizationRequest : BaseBusinessEntity
    {
        public CardAuthorizationRequest()
        {

        }

        #region Parameter Properties

        /// <summary>
        /// Starts as an empty string rather than null, so Processor is written as an empty
        /// attribute even if it is never set.
        /// </summary>
        private string _processor = string.Empty;

        [DataMember]
        [XmlAttribute]
        public int CardID
        {
            get { return _cardID; }
            set
            {
                // The string passed to OnPropertyChanged in each setter must match the property's
                // name exactly; renaming a property without changing its string would announce a
                // name that no listener is bound to.
                if (_cardID != value)
                {
                    _cardID = value;
                    OnPropertyChanged("CardID");
                }
            }
        }

        /// <summary>
        /// An int field defaults to 0, so a request whose CardID was never set serializes CardID as
        /// 0.
        /// </summary>
        private int _cardID;

        [DataMember]
        [XmlAttribute]
        public string ReservationID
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
        /// Left null, unlike most string fields here; XmlSerializer writes no attribute for a null
        /// string, so an unset ReservationID is absent from the XML rather than empty.
        /// </summary>
        private string _reservationID;

        [DataMember]
        [XmlAttribute]
        public string AuthResponse
        {
            get { return _authResponse; }
            set
            {
                if (_authResponse != value)
                {
                    _authResponse = value;
                    OnPropertyChanged("AuthResponse");
                }
            }
        }
        private string _authResponse;

        [DataMember]
        [XmlAttribute]
        public decimal AuthAmount
        {
            get { return _authAmount; }
            set
            {
                // Decimal equality ignores scale: changing 10.0 to 10.00 compares equal, raises no
                // notification and keeps the stored 10.0.
                if (_authAmount != value)
                {
                    _authAmount = value;
                    OnPropertyChanged("AuthAmount");
                }
            }
        }
        private decimal _authAmount;

        
        [DataMember]
        [XmlAttribute]
        public bool ProcessSuccessful
        {
            get { return _processSuccessful; }
            set
            {
                if (_processSuccessful != value)
                {
                    _processSuccessful = value;
                    OnPropertyChanged("ProcessSuccessful");
                }
            }
        }
        private bool _processSuccessful;

        [DataMember]
        [XmlAttribute]
        public string Processor
        {
            get { return _processor; }
            set
            {
                // String inequality here is ordinal and case-sensitive, so changing Processor from
                // "abc" to "ABC" counts as a change and notifies.
                if (_processor != value)
                {
                    _processor = value;
                    OnPropertyChanged("Processor");
                }
            }
        }


        private string _processorReferenceNumber = string.Empty;

        [DataMember]
        [XmlAttribute]
        public string ProcessorReferenceNumber
        {
            get { return _processorReferenceNumber; }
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

        [DataMember]
        [XmlAttribute]
        public string ProcessorAuthorizationNumber
        {
            get { return _processorAuthorizationNumber; }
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

        [DataMember]
        [XmlAttribute]
        public string ProcessorResultCode
        {
            get { return _processorResultCode; }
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
        /// Also starts null, so ProcessorTimeStamp is left out of the XML until it is set; it is
        /// kept as text, not parsed as a date.
        /// </summary>
        private string _processorTimeStamp;

        [DataMember]
        [XmlAttribute]
        public string ProcessorTimeStamp
        {
            get { return _processorTimeStamp; }
            set
            {
                if (_processorTimeStamp != value)
                {
                    _processorTimeStamp = value;
                    OnPropertyChanged("ProcessorTimeStamp");
                }
            }
        }

        private string _xmlSent = string.Empty;

        /// <summary>
        /// Because this is stored as an attribute, the serializer escapes any XML placed here
        /// (angle brackets and quotes become entities), and deserialization brings it back
        /// unescaped.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string XMLSent
        {
            get { return _xmlSent; }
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

        [DataMember]
        [XmlAttribute]
        public string XMLReceived
        {
            get { return _xmlReceived; }
            set
            {
                if (_xmlReceived != value)
                {
                    _xmlReceived = value;
                    OnPropertyChanged("XMLReceived");
                }
            }
        }

        #endregion

        public string ToXmlString()
        {
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
      
    }
}
