/*
 * Returns an approval outcome as a status code and message, both written as plain XML attributes;
 * unlike the request, it has no base class and raises no change notifications.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [XmlRoot(ElementName = "DocumentApproveResponse")]
    [DataContract]
    public class DocumentApproveResponse
    {

        /// <summary>
        /// Starts as an empty string rather than null, so a response that is never filled in still
        /// writes an empty StatusCode attribute.
        /// </summary>
        private string _statusCode = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string StatusCode
        {
            get { return _statusCode; }
            set
            {
                if (_statusCode == value) { return; }
               _statusCode = value;
            }
        }

        private string _statusMessage = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string StatusMessage
        {
            get { return _statusMessage; }
            set
            {
                if (_statusMessage == value) { return; }
                _statusMessage = value;
            }
        }
    }
}
