/*
 * Carries one row of an event search: identifiers, names, staff and status strings, and start,
 * end, created and modified timestamps. A collection type holds many rows and turns itself into
 * XML. Each property setter compares the new value with its backing field. Only when they differ
 * does it store the value and call OnPropertyChanged, inherited from BaseBusinessEntity, with the
 * property's own name. The class is marked for XmlSerializer, binary serialization and
 * DataContractSerializer, so every public property appears in each format as an XML attribute or a
 * data member.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.ObjectModel;

using System.Runtime.Serialization;

using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Every property is written as an attribute of the EventsSearchResult element. String
    /// properties left null are omitted from the element, since XmlSerializer writes no attribute
    /// for a null value.
    /// </summary>
    [XmlRoot(ElementName = "EventsSearchResult")]
    [Serializable]
    [DataContract()]
    public class EventsSearchResult : BaseBusinessEntity
    {
        #region Declarations
        /// <summary>
        /// These fields have no initializers, so until a setter runs, strings read as null,
        /// integers as 0 and DateTimes as DateTime.MinValue.
        /// </summary>
        private int    _eventID;
        private string _eventName;
        private string _eventType;
        private int    _accountNumber;
        private string _accountName;
        private string _bookingAgent;
        private string _market;
        private string _cam;
        private string _coordinator;
        private string _meetingStatus;
        private string _crm;
        private DateTime _startDate;
        private DateTime _endDate;
        private DateTime _createdDate;
        private string   _createdBy;
        private DateTime _lastModifiedDate;
        private string   _lastModifiedBy;
        #endregion

        #region Properties
        /// <summary>
        /// Because the setter checks for equality before assigning, setting EventID to its current
        /// value (for example 42 over 42) stores nothing and calls no OnPropertyChanged. Only a
        /// real change reaches the notification.
        /// </summary>
        [XmlAttribute()]
        [DataMember]
        public int EventID { 
            get { return _eventID; }
            set { 
                 if ( _eventID != value ) {
                    _eventID = value;
                    // Passes the literal property name. Renaming the property without changing
                    // this string leaves the two out of step.
                    this.OnPropertyChanged("EventID");
                 }
            }
        }
 
   
        [XmlAttribute()]
        [DataMember]
        public string EventName { 
            get { return _eventName; }
            set { 
                 // String != compares contents, not references, so assigning an equal string from
                 // another source counts as no change. Going from null to an empty string does
                 // count as a change.
                 if ( _eventName != value ) {
                    _eventName = value;
                    this.OnPropertyChanged("EventName");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string EventType { 
            get { return _eventType; }
            set { 
                 if ( _eventType != value ) {
                    _eventType = value;
                    this.OnPropertyChanged("EventType");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public int AccountNumber { 
            get { return _accountNumber; }
            set { 
                 if ( _accountNumber != value ) {
                    _accountNumber = value;
                    this.OnPropertyChanged("AccountNumber");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string AccountName { 
            get { return _accountName; }
            set { 
                 if ( _accountName != value ) {
                    _accountName = value;
                    this.OnPropertyChanged("AccountName");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string BookingAgent { 
            get { return _bookingAgent; }
            set { 
                 if ( _bookingAgent != value ) {
                    _bookingAgent = value;
                    this.OnPropertyChanged("BookingAgent");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string Market { 
            get { return _market; }
            set { 
                 if ( _market != value ) {
                    _market = value;
                    this.OnPropertyChanged("Market");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string CAM { 
            get { return _cam; }
            set { 
                 if ( _cam != value ) {
                    _cam = value;
                    this.OnPropertyChanged("CAM");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string Coordinator { 
            get { return _coordinator; }
            set { 
                 if ( _coordinator != value ) {
                    _coordinator = value;
                    this.OnPropertyChanged("Coordinator");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string MeetingStatus { 
            get { return _meetingStatus; }
            set { 
                 if ( _meetingStatus != value ) {
                    _meetingStatus = value;
                    this.OnPropertyChanged("MeetingStatus");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string CRM { 
            get { return _crm; }
            set { 
                 if ( _crm != value ) {
                    _crm = value;
                    this.OnPropertyChanged("CRM");
                 }
            }
        }

        
        /// <summary>
        /// DateTime != compares only the tick count. Two values with the same ticks but a different
        /// Kind, such as local and UTC, count as equal, and the second assignment is skipped.
        /// </summary>
        [XmlAttribute()]
        [DataMember]
        public DateTime StartDate { 
            get { return _startDate; }
            set { 
                 if ( _startDate != value ) {
                    _startDate = value;
                    this.OnPropertyChanged("StartDate");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public DateTime EndDate { 
            get { return _endDate; }
            set { 
                 if ( _endDate != value ) {
                    _endDate = value;
                    this.OnPropertyChanged("EndDate");
                 }
            }
        }


        /// <summary>
        /// XmlSerializer writes this as an xs:dateTime attribute. A value never set is written as
        /// DateTime.MinValue rather than omitted, because DateTime is a value type.
        /// </summary>
        [XmlAttribute()]
        [DataMember]
        public DateTime CreatedDate { 
            get { return _createdDate; }
            set{ 
                 if ( _createdDate != value ) {
                    _createdDate = value;
                    this.OnPropertyChanged("CreatedDate");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string CreatedBy { 
            get { return _createdBy; }
            set { 
                 if ( _createdBy != value ) {
                    _createdBy = value;
                    this.OnPropertyChanged("CreatedBy");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public DateTime LastModifiedDate { 
            get { return _lastModifiedDate; }
            set { 
                 if ( _lastModifiedDate != value ) {
                    _lastModifiedDate = value;
                    this.OnPropertyChanged("LastModifiedDate");
                 }
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string LastModifiedBy {
            get { return _lastModifiedBy; }
            set { 
                 if ( _lastModifiedBy != value ) {
                    _lastModifiedBy = value;
                    this.OnPropertyChanged("LastModifiedBy");
                 }
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds many EventsSearchResult rows in insertion order; the base Collection&lt;T&gt; allows
    /// duplicates and null entries. The root element name is fixed and its namespace is empty.
    /// </summary>
    [Serializable()]
   [CollectionDataContract]    
   [XmlRoot(ElementName = "EventsSearchResultCollection", Namespace = "")]
   public class EventsSearchResultCollection : Collection<EventsSearchResult> 
   {
        /// <summary>
        /// Hands the whole collection to XmlSerializerDeserializer.GetSerializedXmlString and
        /// returns the text of the StringBuilder it gives back. An empty collection goes through
        /// the same call.
        /// </summary>
        public String ToXmlString()
        {
            StringBuilder xml = XmlSerializerDeserializer.GetSerializedXmlString(this);
            return xml.ToString();
        }
   }
}
