/*
 * Carries one reservation's trip details together with vendor and general special instructions:
 * reservation identifiers, vendor and vehicle type, pickup time, pickup and drop-off summaries,
 * passenger, luggage and other counts, trip type, a submitted flag and a duration. Each setter
 * compares the new value with its backing field; only when they differ does it store the value and
 * call OnPropertyChanged from BaseBusinessEntity with the property name. Both the single item and
 * its collection serialize themselves to XML through XmlSerializerDeserializer.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using System.Runtime.Serialization;
using System.Collections.ObjectModel;

using JALLALIN.RezLink.Serialization;
using JALLALIN.RezLink.BusinessEntities.Interfaces;

namespace JALLALIN.RezLink.BusinessEntities
{

    /// <summary>
    /// Every property is an XML attribute, so even long instruction text is written as an attribute
    /// value, with XmlSerializer escaping characters that attributes cannot hold literally.
    /// </summary>
    [XmlRoot("VendorQuoteSpecialInstructions")]
    [Serializable]
    [DataContract]
	public class VendorQuoteSpecialInstructions : BaseBusinessEntity,IHasResID
	{
		#region Declarations
		/// <summary>
		/// Strings start as string.Empty rather than null, so getters return empty text until set.
		/// A setter still accepts null, and that assignment counts as a change.
		/// </summary>
		private int			_reservationID		= 0;
        private string      _reservationSecureID = string.Empty;
        private string      _reservationNumber = string.Empty;
        private string      _vendorName = string.Empty;
        private string      _vehicleType = string.Empty;
		/// <summary>
		/// PickupDateTime starts at DateTime.MinValue, so an unset pickup time reads as the
		/// earliest possible date rather than as a missing value.
		/// </summary>
		private DateTime		_pickupDateTime		= DateTime.MinValue;
        private string      _pickupLocationSummary = string.Empty; 
        private string      _dropOffLocationSummary = string.Empty;
		/// <summary>
		/// The three counts start at 0 and accept any int, including negative values; nothing here
		/// checks them.
		/// </summary>
		private int			_numberOfPassengers	= 0;
		private int			_piecesOfLuggage	= 0;
		private int			_otherCount			= 0;
        private string       _tripType = string.Empty;
        private string       _vendorSpecialInstructions = string.Empty;
        private string       _specialInstructions = string.Empty; 		
        private bool		_isSubmitted		= false;
		/// <summary>
		/// Duration is a plain int with no unit fixed by this class.
		/// </summary>
		private int			_duration			= 0;
		#endregion

		#region Properties

		[XmlAttribute()]
        [DataMember]
        public int ReservationID 
		{
			set
			{
				if(_reservationID!=value)
				{
					_reservationID = value;
					this.OnPropertyChanged("ReservationID");
				}
			}
			get
			{
				return _reservationID;
			}
		}

        [XmlAttribute()]
        [DataMember]
        public string ReservationSecureID
        {
            set
            {
                // String != compares contents, so reassigning the same secure ID text is ignored.
                // Going from the initial empty string to null is a change and triggers a
                // notification.
                if (_reservationSecureID != value)
                {
                    _reservationSecureID = value;
                    this.OnPropertyChanged("ReservationSecureID");
                }
            }
            get
            {
                return _reservationSecureID;
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string ReservationNumber
        {
            set
            {
                if (_reservationNumber != value)
                {
                    _reservationNumber = value;
                    this.OnPropertyChanged("ReservationNumber");
                }
            }
            get
            {
                return _reservationNumber;
            }
        }

        [XmlAttribute()]
        [DataMember]
        public string VendorName
        {
            set
            {
                if (_vendorName != value)
                {
                    _vendorName = value;
                    this.OnPropertyChanged("VendorName");
                }
            }
            get
            {
                return _vendorName;
            }
        }

        [XmlAttribute()]
        [DataMember]
        public string VehicleType
        {
            set
            {
                if (_vehicleType != value)
                {
                    _vehicleType = value;
                    this.OnPropertyChanged("VehicleType");
                }
            }
            get
            {
                return _vehicleType;
            }
        }

		[XmlAttribute()]
        [DataMember]
        public DateTime PickupDateTime 
		{
			set
			{
				// DateTime comparison uses ticks only, so a value that differs from the stored one
				// only in Kind is treated as equal and is not stored.
				if(_pickupDateTime!=value)
				{
					_pickupDateTime = value;
					this.OnPropertyChanged("PickupDateTime");
				}
			}
			get
			{
				return _pickupDateTime;
			}
		}

        [XmlAttribute()]
        [DataMember]
        public string PickupLocationSummary
        {
            set
            {
                if (_pickupLocationSummary != value)
                {
                    _pickupLocationSummary = value;
                    this.OnPropertyChanged("PickupLocationSummary");
                }
            }
            get
            {
                return _pickupLocationSummary;
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string DropOffLocationSummary
        {
            set
            {
                if (_dropOffLocationSummary != value)
                {
                    _dropOffLocationSummary = value;
                    this.OnPropertyChanged("DropOffLocationSummary");
                }
            }
            get
            {
                return _dropOffLocationSummary;
            }
        }

		[XmlAttribute()]
        [DataMember]
        public int NumberOfPassengers 
		{
			set
			{
				if(_numberOfPassengers!=value)
				{
					_numberOfPassengers = value;
					this.OnPropertyChanged("NumberOfPassengers");
				}
			}
			get
			{
				return _numberOfPassengers;
			}
		}
		[XmlAttribute()]
        [DataMember]
        public int PiecesOfLuggage 
		{
			set
			{
				if(_piecesOfLuggage!=value)
				{
					_piecesOfLuggage = value;
					this.OnPropertyChanged("PiecesOfLuggage");
				}
			}
			get
			{
				return _piecesOfLuggage;
			}
		}
		[XmlAttribute()]
        [DataMember]
        public int OtherCount 
		{
			set
			{
				if(_otherCount!=value)
				{
					_otherCount = value;
					this.OnPropertyChanged("OtherCount");
				}
			}
			get
			{
				return _otherCount;
			}
		}

        [XmlAttribute()]
        [DataMember]
        public string TripType
        {
            set
            {
                if (_tripType != value)
                {
                    _tripType = value;
                    this.OnPropertyChanged("TripType");
                }
            }
            get
            {
                return _tripType;
            }
        }


        /// <summary>
        /// VendorSpecialInstructions and SpecialInstructions are separate fields with separate
        /// notifications; setting one never changes the other.
        /// </summary>
        [XmlAttribute()]
        [DataMember]
        public string VendorSpecialInstructions
        {
            set
            {
                if (_vendorSpecialInstructions != value)
                {
                    _vendorSpecialInstructions = value;
                    this.OnPropertyChanged("VendorSpecialInstructions");
                }
            }
            get
            {
                return _vendorSpecialInstructions;
            }
        }


        [XmlAttribute()]
        [DataMember]
        public string SpecialInstructions
        {
            set
            {
                if (_specialInstructions != value)
                {
                    _specialInstructions = value;
                    this.OnPropertyChanged("SpecialInstructions");
                }
            }
            get
            {
                return _specialInstructions;
            }
        }

        [XmlAttribute()]
        [DataMember]
        public bool IsSubmitted 
		{
			set
			{
				// The setter notifies only on a real flip, so setting IsSubmitted to true twice in
				// a row calls OnPropertyChanged once.
				if(_isSubmitted!=value)
				{
					_isSubmitted = value;
					this.OnPropertyChanged("IsSubmitted");
				}
			}
			get
			{
				return _isSubmitted;
			}
		}
		[XmlAttribute()]
        [DataMember]
        public int Duration 
		{
			set
			{
				if(_duration!=value)
				{
					_duration = value;
					this.OnPropertyChanged("Duration");
				}
			}
			get
			{
				return _duration;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Serializes this single item; the text comes from the StringBuilder returned by
		/// XmlSerializerDeserializer.GetSerializedXmlString.
		/// </summary>
		public String ToXmlString()
		{
			StringBuilder xml = XmlSerializerDeserializer.GetSerializedXmlString(this);
			return xml.ToString();
		}
		#endregion
	}

    /// <summary>
    /// The root element carries an empty namespace and holds one VendorQuoteSpecialInstructions
    /// child per item, in insertion order.
    /// </summary>
    [XmlRoot(Namespace = "", ElementName = "VendorQuoteSpecialInstructionsCollection")]
    [Serializable()]
    [CollectionDataContract]
    public class VendorQuoteSpecialInstructionsCollection : Collection<VendorQuoteSpecialInstructions>
    {
		public String ToXmlString()
		{
			StringBuilder xml = XmlSerializerDeserializer.GetSerializedXmlString(this);
			return xml.ToString();
		}
    }
}
