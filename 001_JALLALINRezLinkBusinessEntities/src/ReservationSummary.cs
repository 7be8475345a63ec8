/*
 * Summarizes one reservation with its vehicle, pickup time, pickup and drop-off summaries, market,
 * meet area and authorization fields. The fields are declared together at the top. Each property's
 * setter stores a new value and calls the inherited OnPropertyChanged with the property name only
 * when the value changed. Unlike the neighbouring entities, it carries no Serializable attribute,
 * so it takes part in DataContract and XmlSerializer serialization but not in binary field
 * serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The XmlRoot element name is given explicitly, so renaming the class does not change the root
    /// element that XmlSerializer writes.
    /// </summary>
    [DataContract]
    [XmlRoot(ElementName = "ReservationSummary")]
    public class ReservationSummary : BaseBusinessEntity
    {
        private string _vehicle;
        /// <summary>
        /// The field name carries CST, but the setter does no time-zone conversion and stores
        /// whatever DateTime arrives. Because DateTime != ignores Kind, only a change in ticks
        /// notifies.
        /// </summary>
        private DateTime _pickupDateTimeCST;
        private string _pickupLocationSummary;
        private string _dropOffLocationSummary;
        private string _marketName;
        private string _meetArea;
        /// <summary>
        /// The backing field _waitTimeAuthorized serves the property WaitTimeAuthorizedBy. The
        /// notification and the serialized attribute both use the property name, not the field's
        /// name.
        /// </summary>
        private string _waitTimeAuthorized;
        /// <summary>
        /// Any int is accepted here, including 0 and negatives; no range is enforced.
        /// </summary>
        private int _minimumCancellationHours;
        private string _changesAuthorizedBy;

        [XmlAttribute]
        [DataMember]
        public string Vehicle
        {
            get { return _vehicle; }
            set
            {
                if (_vehicle != value)
                {
                    _vehicle = value;
                    OnPropertyChanged("Vehicle");
                }
            }
        }

        /// <summary>
        /// XmlSerializer always writes this value-type attribute, so an unset pickup time appears
        /// as DateTime.MinValue.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public DateTime PickupDateTimeCST
        {
            get { return _pickupDateTimeCST; }
            set
            {
                if (_pickupDateTimeCST != value)
                {
                    _pickupDateTimeCST = value;
                    OnPropertyChanged("PickupDateTimeCST");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string PickupLocationSummary
        {
            get { return _pickupLocationSummary; }
            set
            {
                if (_pickupLocationSummary != value)
                {
                    _pickupLocationSummary = value;
                    OnPropertyChanged("PickupLocationSummary");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string DropOffLocationSummary
        {
            get { return _dropOffLocationSummary; }
            set
            {
                if (_dropOffLocationSummary != value)
                {
                    _dropOffLocationSummary = value;
                    OnPropertyChanged("DropOffLocationSummary");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string MarketName
        {
            get { return _marketName; }
            set
            {
                if (_marketName != value)
                {
                    _marketName = value;
                    OnPropertyChanged("MarketName");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string MeetArea
        {
            get { return _meetArea; }
            set
            {
                if (_meetArea != value)
                {
                    _meetArea = value;
                    OnPropertyChanged("MeetArea");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public string WaitTimeAuthorizedBy
        {
            get { return _waitTimeAuthorized; }
            set
            {
                if (_waitTimeAuthorized != value)
                {
                    _waitTimeAuthorized = value;
                    OnPropertyChanged("WaitTimeAuthorizedBy");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public int MinimumCancellationHours
        {
            get { return _minimumCancellationHours; }
            set
            {
                if (_minimumCancellationHours != value)
                {
                    _minimumCancellationHours = value;
                    OnPropertyChanged("MinimumCancellationHours");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public string ChangesAuthorizedBy
        {
            get { return _changesAuthorizedBy; }
            set
            {
                if (_changesAuthorizedBy != value)
                {
                    _changesAuthorizedBy = value;
                    OnPropertyChanged("ChangesAuthorizedBy");
                }
            }
        }
    }
}
