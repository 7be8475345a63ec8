/*
 * Holds one status snapshot for a driver's trip. It carries the trip process state, status
 * interval and message status, the reservation ID, pickup and dropoff coordinates with text
 * summaries, the passenger name and an error message. Each public property wraps one private
 * field, and its setter stores the value and calls the inherited OnPropertyChanged with the
 * property's own name only when the new value differs, so assigning an equal value is silent.
 * XmlRoot and XmlAttribute make XmlSerializer write the object as one DeviceDriverStatus element
 * with every property as an attribute. DataMember opts each property into the data contract, and
 * Serializable covers the private fields. Nothing here requires calls in any order.
 */
using JALLALIN.RezLink.Serialization;
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot("DeviceDriverStatus")]
    public class DeviceDriverStatus : BaseBusinessEntity
    {
        /// <summary>
        /// The three enum-typed fields start at the enum's zero value until set, and the enum !=
        /// check compares their underlying numbers.
        /// </summary>
        private TripProcessState _tripProcessState;
        private StatusInterval _statusInterval;
        private MessageStatus _messageStatus;
        /// <summary>
        /// Zero until assigned; nothing in this class validates the ID.
        /// </summary>
        private int _reservationID;
        private double _pickupLatitude;
        private double _pickupLongitude;
        private string _pickupLocationSummary;
        private double _dropoffLatitude;

        private double _dropoffLongitude;

        private string _dropoffLocationSummary;
        private string _paxName;
        private string _errorMessage;

        [DataMember]
        [XmlAttribute]
        public TripProcessState TripProcessState
        {
            get { return _tripProcessState; }
            set
            {
                // XmlSerializer and DataContractSerializer assign through these setters, so an
                // incoming value equal to the current one, such as 0 for an unset enum, raises no
                // notification during reading either.
                if (_tripProcessState != value)
                {
                    _tripProcessState = value;
                    // The string passed must match the property name exactly; a renamed property
                    // with a stale string would notify under the old name.
                    OnPropertyChanged("TripProcessState");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public StatusInterval StatusInterval
        {
            get { return _statusInterval; }
            set
            {
                if (_statusInterval != value)
                {
                    _statusInterval = value;
                    OnPropertyChanged("StatusInterval");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public MessageStatus MessageStatus
        {
            get { return _messageStatus; }
            set
            {
                if (_messageStatus != value)
                {
                    _messageStatus = value;
                    OnPropertyChanged("MessageStatus");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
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

        [DataMember]
        [XmlAttribute]
        public double PickupLatitude
        {
            get { return _pickupLatitude; }
            set
            {
                // Assigning 12.5 over 12.5 is silent, but assigning NaN raises the notification on
                // every call because NaN never equals itself.
                if (_pickupLatitude != value)
                {
                    _pickupLatitude = value;
                    OnPropertyChanged("PickupLatitude");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double PickupLongitude
        {
            get { return _pickupLongitude; }
            set
            {
                if (_pickupLongitude != value)
                {
                    _pickupLongitude = value;
                    OnPropertyChanged("PickupLongitude");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string PickupLocationSummary
        {
            get { return _pickupLocationSummary; }
            set
            {
                // String != compares content, not reference, so assigning an equal copy is silent,
                // while replacing null with an empty string counts as a change and notifies.
                if (_pickupLocationSummary != value)
                {
                    _pickupLocationSummary = value;
                    OnPropertyChanged("PickupLocationSummary");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double DropoffLatitude
        {
            get { return _dropoffLatitude; }
            set
            {
                if (_dropoffLatitude != value)
                {
                    _dropoffLatitude = value;
                    OnPropertyChanged("DropoffLatitude");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public double DropoffLongitude
        {
            get { return _dropoffLongitude; }
            set
            {
                if (_dropoffLongitude != value)
                {
                    _dropoffLongitude = value;
                    OnPropertyChanged("DropoffLongitude");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DropoffLocationSummary
        {
            get { return _dropoffLocationSummary; }
            set
            {
                if (_dropoffLocationSummary != value)
                {
                    _dropoffLocationSummary = value;
                    OnPropertyChanged("DropoffLocationSummary");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string PaxName
        {
            get { return _paxName; }
            set
            {
                if (_paxName != value)
                {
                    _paxName = value;
                    OnPropertyChanged("PaxName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string ErrorMessage
        {
            // Null by default; as an XML attribute, a null string is left out of XmlSerializer
            // output rather than written empty.
            get
            {
                return _errorMessage;
            }
            set
            {
                if (_errorMessage != value)
                {
                    _errorMessage = value;
                    OnPropertyChanged("ErrorMessage");
                }
            }
        }
    }
}
