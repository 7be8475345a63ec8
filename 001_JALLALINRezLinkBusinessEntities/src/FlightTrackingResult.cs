/*
 * Holds one flight-tracking record as a change-notifying entity that is marked for data-contract,
 * XML and [Serializable] serialization. Each property wraps a private field. Most setters compare
 * the new value with the stored one and call the inherited OnPropertyChanged with the property
 * name only when they differ, so assigning an equal value raises nothing. The last three
 * properties store their value without any notification. Times, codes and raw XML payloads are
 * kept as unparsed strings, and every property is written as an XML attribute of the
 * FlightTrackingResult root element.
 */
using System;
using JALLALIN.RezLink.BusinessEntities.Enums;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml.Schema;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Represents a FlightTrackingResult and its properties.
    /// </summary>
    [Serializable()]
    [DataContract]
    [XmlRoot("FlightTrackingResult")]
    public class FlightTrackingResult : BaseBusinessEntity
    {
        #region Constructors
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor. This one does no work, so
        /// every property starts from the field initialisers below.
        /// </summary>
        public FlightTrackingResult() { }
        #endregion

        #region Private Variables
        /// <summary>
        /// Numeric fields start at 0, so a first assignment of 0 compares equal and raises no
        /// change notification.
        /// </summary>
        int _flightTrackingResultsID = 0;
        /// <summary>
        /// String fields start as string.Empty rather than null, so getters return an empty string
        /// until set; assigning null later is accepted and counts as a change.
        /// </summary>
        string _flightTrackingProvider = string.Empty;
        string _airlineCode = string.Empty;
        string _arriveAirportCode = string.Empty;
        string _departAirportCode = string.Empty;
        string _flightStatus = string.Empty;
        string _pickupDateTime = string.Empty;
        string _createdDateTime = string.Empty;
        string _estLandingTime = string.Empty;
        string _estGateTime = string.Empty;
        string _scheduledGateTime = string.Empty;
        string _actualGateTime = string.Empty;
        string _actualLandingTime = string.Empty;
        string _flightNumber = string.Empty;
        string _tailNumber = string.Empty;
        /// <summary>
        /// Both flags start false, so setting false on a fresh instance raises nothing.
        /// </summary>
        bool _isDiscrepancy = false;
        bool _createdDiscrepancy = false;
        /// <summary>
        /// The class sets no relation between the early and late counters; each is stored as given,
        /// so both can be non-zero and either can be negative.
        /// </summary>
        int _flightMinutesEarly = 0;
        int _flightMinutesLate = 0;
        string _terminal = string.Empty;
        /// <summary>
        /// XMLResult and XMLSent hold whole XML documents as strings. Because they are serialised
        /// as attributes, XmlSerializer escapes their markup characters (for example &lt; becomes
        /// &amp;lt;) instead of nesting the markup as elements.
        /// </summary>
        string _xmlResult = string.Empty;
        string _xmlSent = string.Empty;
        string _providerStatus = string.Empty;
        string _flightTrackingRuleId = string.Empty;
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, so an unset FlightDate is still serialised with
        /// that minimum value rather than being omitted.
        /// </summary>
        DateTime _flightDate = default(DateTime);
        string _flightID = string.Empty;
        string _flightQueryRequest = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Gets/sets the FlightTrackingResultsID.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int FlightTrackingResultsID
        {
            get { return _flightTrackingResultsID; }
            set
            {
                // This guard stops redundant notifications. With the field at 5, setting 5 returns
                // silently, while setting 6 stores 6 and then calls OnPropertyChanged with
                // "FlightTrackingResultsID".
                if (_flightTrackingResultsID != value)
                {
                    _flightTrackingResultsID = value;
                    // The name is a plain string literal that the compiler does not check against
                    // the property, so renaming the property means editing this literal too.
                    OnPropertyChanged("FlightTrackingResultsID");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the FlightTrackingProvider.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string FlightTrackingProvider
        {
            get { return _flightTrackingProvider; }
            set
            {
                // For strings, != is an ordinal, case-sensitive comparison, so changing "ab" to
                // "AB" stores the new value and raises a notification.
                if (_flightTrackingProvider != value)
                {
                    _flightTrackingProvider = value;
                    OnPropertyChanged("FlightTrackingProvider");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the AirlineCode.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string AirlineCode
        {
            get { return _airlineCode; }
            set
            {
                if (_airlineCode != value)
                {
                    _airlineCode = value;
                    OnPropertyChanged("AirlineCode");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the ArriveAirportCode.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ArriveAirportCode
        {
            get { return _arriveAirportCode; }
            set
            {
                if (_arriveAirportCode != value)
                {
                    _arriveAirportCode = value;
                    OnPropertyChanged("ArriveAirportCode");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the DepartAirportCode.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DepartAirportCode
        {
            get { return _departAirportCode; }
            set
            {
                if (_departAirportCode != value)
                {
                    _departAirportCode = value;
                    OnPropertyChanged("DepartAirportCode");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the FlightStatus.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string FlightStatus
        {
            get { return _flightStatus; }
            set
            {
                if (_flightStatus != value)
                {
                    _flightStatus = value;
                    OnPropertyChanged("FlightStatus");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the PickupDateTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string PickupDateTime
        {
            // Stored as text with no parsing or format check. Any string, including one that is
            // not a date, is accepted and compared character by character.
            get { return _pickupDateTime; }
            set
            {
                if (_pickupDateTime != value)
                {
                    _pickupDateTime = value;
                    OnPropertyChanged("PickupDateTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the CreatedDateTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string CreatedDateTime
        {
            get { return _createdDateTime; }
            set
            {
                if (_createdDateTime != value)
                {
                    _createdDateTime = value;
                    OnPropertyChanged("CreatedDateTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the EstLandingTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string EstLandingTime
        {
            get { return _estLandingTime; }
            set
            {
                if (_estLandingTime != value)
                {
                    _estLandingTime = value;
                    OnPropertyChanged("EstLandingTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the EstGateTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string EstGateTime
        {
            // Two spellings of the same moment, such as "9:00" and "09:00", compare unequal, so
            // switching between them counts as a change and notifies.
            get { return _estGateTime; }
            set
            {
                if (_estGateTime != value)
                {
                    _estGateTime = value;
                    OnPropertyChanged("EstGateTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the ScheduledGateTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ScheduledGateTime
        {
            get { return _scheduledGateTime; }
            set
            {
                if (_scheduledGateTime != value)
                {
                    _scheduledGateTime = value;
                    OnPropertyChanged("ScheduledGateTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the ActualGateTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ActualGateTime
        {
            get { return _actualGateTime; }
            set
            {
                if (_actualGateTime != value)
                {
                    _actualGateTime = value;
                    OnPropertyChanged("ActualGateTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the ActualLandingTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ActualLandingTime
        {
            get { return _actualLandingTime; }
            set
            {
                if (_actualLandingTime != value)
                {
                    _actualLandingTime = value;
                    OnPropertyChanged("ActualLandingTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the FlightNumber.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string FlightNumber
        {
            get { return _flightNumber; }
            set
            {
                if (_flightNumber != value)
                {
                    _flightNumber = value;
                    OnPropertyChanged("FlightNumber");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the TailNumber.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string TailNumber
        {
            get { return _tailNumber; }
            set
            {
                if (_tailNumber != value)
                {
                    _tailNumber = value;
                    OnPropertyChanged("TailNumber");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the IsDiscrepancy.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool IsDiscrepancy
        {
            get { return _isDiscrepancy; }
            set
            {
                // Setting true on a fresh instance raises one notification; setting true again
                // raises none.
                if (_isDiscrepancy != value)
                {
                    _isDiscrepancy = value;
                    OnPropertyChanged("IsDiscrepancy");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the CreatedDiscrepancy.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool CreatedDiscrepancy
        {
            get { return _createdDiscrepancy; }
            set
            {
                if (_createdDiscrepancy != value)
                {
                    _createdDiscrepancy = value;
                    OnPropertyChanged("CreatedDiscrepancy");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the FlightMinutesEarly.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int FlightMinutesEarly
        {
            get { return _flightMinutesEarly; }
            set
            {
                // There is no range check, so changing 0 to -3 stores -3 and notifies like any
                // other change.
                if (_flightMinutesEarly != value)
                {
                    _flightMinutesEarly = value;
                    OnPropertyChanged("FlightMinutesEarly");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the FlightMinutesLate.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int FlightMinutesLate
        {
            get { return _flightMinutesLate; }
            set
            {
                if (_flightMinutesLate != value)
                {
                    _flightMinutesLate = value;
                    OnPropertyChanged("FlightMinutesLate");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the Terminal.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string Terminal
        {
            get { return _terminal; }
            set
            {
                if (_terminal != value)
                {
                    _terminal = value;
                    OnPropertyChanged("Terminal");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the XMLResult.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string XMLResult
        {
            get { return _xmlResult; }
            set
            {
                // Reassigning an identical payload compares the whole string before deciding
                // nothing changed. It then raises no notification, however large the document is.
                if (_xmlResult != value)
                {
                    _xmlResult = value;
                    OnPropertyChanged("XMLResult");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the XMLSent.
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

        /// <summary>
        /// Gets/sets the ProviderStatus.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ProviderStatus
        {
            get { return _providerStatus; }
            set
            {
                if (_providerStatus != value)
                {
                    _providerStatus = value;
                    OnPropertyChanged("ProviderStatus");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the FlightTrackingRuleId.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string FlightTrackingRuleId
        {
            // Held as a string, unlike the integer FlightTrackingResultsID, so it is compared as
            // text and "01" and "1" count as different values.
            get { return _flightTrackingRuleId; }
            set
            {
                if (_flightTrackingRuleId != value)
                {
                    _flightTrackingRuleId = value;
                    OnPropertyChanged("FlightTrackingRuleId");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the FlightDate.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DateTime FlightDate
        {
            get { return _flightDate; }
            set
            {
                // Unlike the setters above, this one only stores the value and never calls
                // OnPropertyChanged, so listeners are not told when FlightDate changes. DateTime
                // equality compares ticks only, so a value that differs only in Kind (Utc versus
                // Local) counts as equal and is not stored.
                if (_flightDate == value) return;
                _flightDate = value;
            }
        }

        /// <summary>
        /// Gets/sets the FlightID.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string FlightID
        {
            get { return _flightID; }
            set
            {
                // Same store-only pattern as FlightDate: no change notification is raised for
                // FlightID.
                if (_flightID == value) return;
                _flightID = value;
            }
        }

        /// <summary>
        /// Gets/sets the FlightQueryRequest.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string FlightQueryRequest
        {
            get { return _flightQueryRequest; }
            set
            {
                // FlightQueryRequest follows the same store-only pattern. Of all the properties,
                // only FlightDate, FlightID and this one change silently.
                if (_flightQueryRequest == value) return;
                _flightQueryRequest = value;
            }
        }
        #endregion

    }
}
