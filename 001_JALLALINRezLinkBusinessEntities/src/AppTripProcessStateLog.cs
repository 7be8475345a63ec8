/*
 * Records one timestamped sample of a trip's process state, with position, bearing, speed, an
 * active flag and a company ID, and can serialize itself to XML text. Unlike the other entities,
 * ToXmlString sits on the entity itself rather than on a collection. Each setter follows the same
 * pattern: compare with the stored value, then store and call OnPropertyChanged only on a change.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot("AppTripProcessStateLog")]
    public class AppTripProcessStateLog : BaseBusinessEntity
    {
        /// <summary>
        /// DateTime.Now is the local time when the constructor runs, so a new log is stamped at
        /// creation unless StateTimeStamp is set later. A data-contract serializer does not run
        /// this initializer, so a payload without the value leaves it at DateTime.MinValue.
        /// </summary>
        private DateTime _stateTimeStamp = DateTime.Now;
        private int _tripId;
        private TripProcessState _tripProcessState;
        private double _latitude;
        private double _longitude;
        private double _bearing;
        private double _speed;
        private bool _activeFlag;
        private int _companyId;

        /// <summary>
        /// Passes this single entry to the shared helper. The root element comes from XmlRoot and
        /// is named AppTripProcessStateLog.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

        [DataMember]
        [XmlAttribute]
        public int TripId
        {
            get { return _tripId; }
            set
            {
                if (_tripId != value)
                {
                    _tripId = value;
                    OnPropertyChanged("TripId");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public DateTime StateTimeStamp
        {
            get { return _stateTimeStamp; }
            set
            {
                // DateTime != compares ticks only and ignores Kind. Setting the same instant with
                // a different Kind neither notifies nor replaces the stored value, so the old Kind
                // is kept.
                if (_stateTimeStamp != value)
                {
                    _stateTimeStamp = value;
                    OnPropertyChanged("StateTimeStamp");
                }
            }
        }

        /// <summary>
        /// As an XmlAttribute, the enum is written by its member name rather than its number.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public TripProcessState TripProcessState
        {
            get { return _tripProcessState; }
            set
            {
                if (_tripProcessState != value)
                {
                    _tripProcessState = value;
                    OnPropertyChanged("TripProcessState");
                }
            }
        }

        /// <summary>
        /// Latitude and Longitude default to 0 and are not range-checked. Assigning NaN notifies
        /// every time, because NaN is unequal to itself.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public double Latitude
        {
            get { return _latitude; }
            set
            {
                if (_latitude != value)
                {
                    _latitude = value;
                    OnPropertyChanged("Latitude");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double Longitude
        {
            get { return _longitude; }
            set
            {
                if (_longitude != value)
                {
                    _longitude = value;
                    OnPropertyChanged("Longitude");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double Bearing
        {
            get { return _bearing; }
            set
            {
                if (_bearing != value)
                {
                    _bearing = value;
                    OnPropertyChanged("Bearing");
                }
            }
        }

        /// <summary>
        /// Bearing and Speed are stored as given. Nothing here checks their sign or range.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public double Speed
        {
            get { return _speed; }
            set
            {
                if (_speed != value)
                {
                    _speed = value;
                    OnPropertyChanged("Speed");
                }
            }
        }

        /// <summary>
        /// ActiveFlag starts false on a new log, unlike the timestamp, which has an initializer.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool ActiveFlag
        {
            get { return _activeFlag; }
            set
            {
                if (_activeFlag != value)
                {
                    _activeFlag = value;
                    OnPropertyChanged("ActiveFlag");
                }
            }
        }

        /// <summary>
        /// CompanyId defaults to 0 and is not checked against anything here.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int CompanyId
        {
            get { return _companyId; }
            set
            {
                if (_companyId != value)
                {
                    _companyId = value;
                    OnPropertyChanged("CompanyId");
                }
            }
        }
    }
}
