/*
 * Carries the result of a trip lookup: a status code and message, a reservation and a driver
 * identifier, and a pickup time in two forms. A collection type serializes many results to XML.
 * Unlike most entities here, it does not derive from BaseBusinessEntity and raises no change
 * notification. Its setters only skip the store when the value is unchanged.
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
    [XmlRootAttribute(ElementName = "FasttrackTripInfo")]
    [Serializable()]
    [DataContract]
	public class FasttrackTripInfo
	{
		#region Declarations
		/// <summary>
		/// Strings start as empty rather than null, and both times start at DateTime.MinValue. An
		/// unfilled instance therefore serializes every attribute with these defaults instead of
		/// omitting it.
		/// </summary>
		private string		_statusCode			= string.Empty;
		private string		_statusMessage		= string.Empty;
		private int	_reservationID		= 0;
		private int		_ascDriverID		  = 0;
		/// <summary>
		/// PickupDateTime and PickupDateTimeUTC are set independently; no code here keeps one in
		/// step with the other.
		/// </summary>
		private DateTime	_pickupDateTime		= DateTime.MinValue;
		private DateTime	_pickupDateTimeUTC		= DateTime.MinValue;
		#endregion

		#region Properties
		[XmlAttribute()]
        [DataMember]
		public string StatusCode
		{
			set
			{
				if(_statusCode==value)
					return;

                _statusCode = value;
                

			}
			get
			{
				return _statusCode; 
			}
		}

		[XmlAttribute()]
        [DataMember]
		public string StatusMessage
		{
			set
			{
				if(_statusMessage==value)
					return;

                _statusMessage = value;

			}
			get
			{
				return _statusMessage; 
			}
		}

		[XmlAttribute()]
        [DataMember]
		public int ReservationID
		{
			set
			{
                if (_reservationID == value)
					return;

                _reservationID = value;

			}
			get
			{
				return _reservationID;
			}
		}

		[XmlAttribute()]
        [DataMember]
		public int AscDriverID
		{
			set
			{
                if (_ascDriverID == value)
					return;

                _ascDriverID = value;


			}
			get
			{
				return _ascDriverID;
			}
		}


		[XmlAttribute()]
        [DataMember]
		public DateTime PickupDateTime
		{
			set
			{
				if(_pickupDateTime!=value)
					{
					_pickupDateTime = value;
				}
			}
			get
			{
				return _pickupDateTime;
			}
		}



		[XmlAttribute()]
        [DataMember]
		public DateTime PickupDateTimeUTC
		{
			set
			{
				if(_pickupDateTimeUTC!=value)
					{
					_pickupDateTimeUTC = value;
				}
			}
			get
			{
				return _pickupDateTimeUTC;
			}
		}

		#endregion

	}

    [XmlRootAttribute(Namespace = "", ElementName = "FasttrackTripInfoCollection")]
    [Serializable()]
    [CollectionDataContract]
    public class FasttrackTripInfoCollection : Collection<FasttrackTripInfo>
    {
        /// <summary>
        /// Returns the text of the StringBuilder that XmlSerializerDeserializer builds for the
        /// whole collection.
        /// </summary>
        public String ToXmlString()
        {
            StringBuilder xml = XmlSerializerDeserializer.GetSerializedXmlString(this);
            return xml.ToString();
        }

    }
}
