/*
 * Holds a process ID, document type, reservation ID, an XML parameter string and the creator, with
 * change-notifying setters. ToXmlString gives an XML export, and GetParameterXML turns the stored
 * parameter string into an XElement.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [XmlRoot("DocProcess")]
    [DataContract]
    public class DocProcess : BaseBusinessEntity
    {
        private int _docProcessID;
        private string _documentType;
        private int _reservationID;
        private string _parameters;

        [XmlAttribute]
        [DataMember]
        public int DocProcessID
        {
            get { return _docProcessID; }
            set
            {
                if (_docProcessID != value)
                {
                    _docProcessID = value;
                    OnPropertyChanged("DocProcessID");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string DocumentType
        {
            get { return _documentType; }
            set
            {
                if (_documentType != value)
                {
                    _documentType = value;
                    OnPropertyChanged("DocumentType");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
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

        /// <summary>
        /// Parameters holds XML as text; written as an XML attribute, its angle brackets and quotes
        /// are escaped by the serializer and restored when read back.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string Parameters
        {
            get { return _parameters; }
            set
            {
                if (_parameters != value)
                {
                    _parameters = value;
                    OnPropertyChanged("Parameters");
                }
            }
        }

        /// <summary>
        /// Starts as an empty string, so an unset creator is still written as an empty CreatedBy
        /// attribute instead of being omitted.
        /// </summary>
        private string _createdBy = string.Empty;

        [XmlAttribute]
        [DataMember]
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (_createdBy != value)
                {
                    _createdBy = value;
                    OnPropertyChanged("CreatedBy");
                }
            }
        }

        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

        /// <summary>
        /// Parses the stored text on every call and returns a new XElement each time, so edits to
        /// the result do not change Parameters. Null or empty text returns null. Whitespace-only or
        /// malformed text, or text with more than one root, makes XElement.Parse throw. Example:
        /// "&lt;p id='7'/&gt;" yields an element named p with attribute id equal to 7.
        /// </summary>
        public XElement GetParameterXML()
        {
            XElement oParam = null;
            if (!string.IsNullOrEmpty(_parameters))
            {
                oParam = XElement.Parse(_parameters);
            }
            return oParam;
        }
    }
}
