/*
 * Carries a rate to save for a reservation, naming a price level, a vehicle and a vendor, together
 * with the locations it applies to, and can serialize itself to an XML string. Each setter stores
 * only a changed value, then calls OnPropertyChanged from BaseBusinessEntity with the property
 * name.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using System.Runtime.Serialization;

using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[XmlRoot(ElementName="SaveRate")]
	[DataContract]
	public class SaveRate : BaseBusinessEntity
	{
		#region Declarations
		private string		_reservationNumber;
		private int			_priceLevelID		= 0;
		private int			_vehicleID			= 0;
		private int			_ascVendorID		= 0;
		private decimal			_rate				= 0;
		/// <summary>
		/// Starts as null, so LocationCollection returns null until a collection is assigned, and
		/// callers reading it must handle that.
		/// </summary>
		private LocationCollection	_locationCollection	= null;
		#endregion

		#region Properties
		[XmlAttribute()]
        [DataMember]
        public string ReservationNumber
		{
			set
			{
				if(_reservationNumber!=value)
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
		public int PriceLevelID
		{
			set
			{
				if(_priceLevelID!=value)
				{
					_priceLevelID = value;
					this.OnPropertyChanged("PriceLevelID");
				}
			}
			get
			{
				return _priceLevelID;
			}
		}
		[XmlAttribute()]
		[DataMember]
		public int VehicleID
		{
			set
			{
				if(_vehicleID!=value)
				{
					_vehicleID = value;
					this.OnPropertyChanged("VehicleID");
				}
			}
			get
			{
				return _vehicleID;
			}
		}
		[XmlAttribute()]
		[DataMember]
		public int AscVendorID
		{
			set
			{
				if(_ascVendorID!=value)
				{
					_ascVendorID = value;
					this.OnPropertyChanged("AscVendorID");
				}
			}
			get
			{
				return _ascVendorID;
			}
		}
		[XmlAttribute()]
		[DataMember]
		public decimal Rate
		{
			set
			{
				if(_rate!=value)
				{
					_rate = value;
					this.OnPropertyChanged("Rate");
				}
			}
			get
			{
				return _rate;
			}
		}
      
		

		/// <summary>
		/// Serialized as a LocationCollection wrapper element with one child per location.
		/// Assigning the same collection instance again raises no notification, and changes made
		/// inside the held collection do not pass through this setter.
		/// </summary>
		[XmlArrayItem()]
		[DataMember]
		public LocationCollection LocationCollection
			{
			set
			{
				if(_locationCollection!=value)
				{
					_locationCollection = value;
					this.OnPropertyChanged("LocationCollection");
				}
			}
			get
			{
				return _locationCollection;
			}
		}
		#endregion

		#region Methods
		public String ToXmlString()
		{
			StringBuilder xml = XmlSerializerDeserializer.GetSerializedXmlString(this);
			return xml.ToString();
		}
		#endregion
	}

              
}
