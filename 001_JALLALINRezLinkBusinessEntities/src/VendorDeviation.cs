/*
 * Describes one deviation recorded against a reservation: its type, status and notes, its spot and
 * pickup times, and the passenger and driver involved. A collection type is provided for lists of
 * them. Each property keeps a private backing field. When a new value differs from the stored one,
 * the setter stores it and calls OnPropertyChanged from BaseBusinessEntity with the property's own
 * name, so assigning the same value twice produces a single call. Every property is both a data
 * member and an XML attribute of the VendorDeviation element.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using JALLALIN.RezLink.Serialization;
    using System.ServiceModel;

    using Newtonsoft.Json;

    /// <summary>
    /// Business Entity for Vendor Deviation
    /// </summary>
    [DataContract]
    [XmlRoot]
    [Serializable]
    public class VendorDeviation: BaseBusinessEntity
    {
        #region PrivateMembers

        /// <summary>
        /// All fields start at their type defaults. Strings are null until set, and both DateTime
        /// fields are DateTime.MinValue, so a deviation whose times were never assigned still
        /// serializes a time value rather than omitting it.
        /// </summary>
        private string _reservationNumber;
        private string _deviationType;
        private DateTime _spotTime;
        private DateTime _pickupTime;
        private string _passengerName;
        private string _deviationNotes;
        private string _driverName;
        private string _driverNumber;
        private string _deviationStatus;

        #endregion

        #region PublicMembers

        /// <summary>
        /// ReservationNumber
        /// </summary>

        [DataMember]
        [XmlAttribute]
        public string ReservationNumber
        {
            get
            {
                return _reservationNumber;
            }

            set
            {
                if (_reservationNumber != value)
                {
                    _reservationNumber = value;

                    // The literal is the property's name. If the property is renamed without
                    // updating this string, the call will report a name that no longer exists.
                    OnPropertyChanged("ReservationNumber");
                }
            }
        }

        /// <summary>
        /// DeviationType
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DeviationType
        {
            get
            {
                return _deviationType;
            }

            set
            {
                if (_deviationType != value)
                {
                    _deviationType = value;

                    OnPropertyChanged("DeviationType");
                }
            }
        }

        /// <summary>
        /// SpotTime
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DateTime SpotTime
        {
            get
            {
                return _spotTime;
            }

            set
            {
                // DateTime inequality compares ticks only and ignores Kind. Assigning the same
                // clock time with a different Kind, for example Local instead of Utc, neither
                // replaces the stored value nor calls OnPropertyChanged.
                if (_spotTime != value)
                {
                    _spotTime = value;

                    OnPropertyChanged("SpotTime");
                }
            }
        }

        /// <summary>
        /// PickupTime
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DateTime PickupTime
        {
            get
            {
                return _pickupTime;
            }

            set
            {
                if (_pickupTime != value)
                {
                    _pickupTime = value;

                    OnPropertyChanged("PickupTime");
                }
            }
        }

        /// <summary>
        /// PassengerName
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string PassengerName
        {
            get
            {
                return _passengerName;
            }

            set
            {
                // String != compares values ordinally. Setting null over null, or an identical
                // string over itself, does nothing. Switching between null and an empty string
                // counts as a change and is reported.
                if (_passengerName != value)
                {
                    _passengerName = value;

                    OnPropertyChanged("PassengerName");
                }
            }
        }

        /// <summary>
        /// DeviationNotes
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DeviationNotes
        {
            get
            {
                return _deviationNotes;
            }

            set
            {
                if (_deviationNotes != value)
                {
                    _deviationNotes = value;

                    OnPropertyChanged("DeviationNotes");
                }
            }
        }

        /// <summary>
        /// DriverName
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DriverName
        {
            get
            {
                return _driverName;
            }

            set
            {
                if (_driverName != value)
                {
                    _driverName = value;

                    OnPropertyChanged("DriverName");
                }
            }
        }

        /// <summary>
        /// DriverNumber
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DriverNumber
        {
            get
            {
                return _driverNumber;
            }

            set
            {
                if (_driverNumber != value)
                {
                    _driverNumber = value;

                    OnPropertyChanged("DriverNumber");
                }
            }
        }


        /// <summary>
        /// DeviationStatus
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DeviationStatus
        {
            get
            {
                return _deviationStatus;
            }

            set
            {
                if (_deviationStatus != value)
                {
                    _deviationStatus = value;

                    // Status is handled like every other field: any differing value is stored and
                    // reported, including one that differs only in letter case.
                    OnPropertyChanged("DeviationStatus");
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Collection class for Vendor Deviation
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    public class VendorDeviationCollection : Collection<VendorDeviation>
    {        
    }
}
