/*
 * Holds a status code and message as XML attributes of a CardAuthorizationResponse root with no
 * namespace. It uses the same notify-on-change setters as the other entities derived from
 * BaseBusinessEntity.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(Namespace = "", ElementName = "CardAuthorizationResponse")]
    public class CardAuthorizationResponse : BaseBusinessEntity
    {
        public CardAuthorizationResponse()
        {

        }

        #region Parameter Properties


        [DataMember]
        [XmlAttribute]
        public string StatusCode
        {
            get { return _statusCode; }
            set
            {
                if (_statusCode != value)
                {
                    _statusCode = value;
                    OnPropertyChanged("StatusCode");
                }
            }
        }
        /// <summary>
        /// Both backing fields start null, so an unset StatusCode or StatusMessage is left out of
        /// the XML rather than written as an empty attribute.
        /// </summary>
        private string _statusCode;

        [DataMember]
        [XmlAttribute]
        public string StatusMessage
        {
            get { return _statusMessage; }
            set
            {
                if (_statusMessage != value)
                {
                    _statusMessage = value;
                    OnPropertyChanged("StatusMessage");
                }
            }
        }
        private string _statusMessage;

        #endregion

    }
}
