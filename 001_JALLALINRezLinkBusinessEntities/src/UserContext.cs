/*
 * Bundles what is known about a signed-in user into one serializable object: a UsersInfo record
 * plus collections of work queue groups, reservation search orders and three separate sets of
 * ReservationSecurityGroup items. Each property wraps a private field and calls the inherited
 * OnPropertyChanged only when the stored reference changes. ToXmlString hands the whole object to
 * XmlSerializerDeserializer to get its XML form, so every public read/write property below takes
 * part in that output.
 */
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[DataContractAttribute()]
	[XmlRoot(ElementName="UserContext")]
	public class UserContext:BaseBusinessEntity
	{
		/// <summary>
		/// Typed as UsersInfo. This field and every collection field below start null and are never
		/// created here.
		/// </summary>
		private UsersInfo _userInfo;

		private WorkQueueGroupCollection _workQueueGroupCollection;
		private ReservationsSearchOrderCollection _reservationsSearchOrderCollection;
		/// <summary>
		/// These three fields share the ReservationSecurityGroupCollection type and are kept apart
		/// only by the property that reads or writes each one.
		/// </summary>
		private ReservationSecurityGroupCollection _salesLinkGroupCollection;
		private ReservationSecurityGroupCollection _MyAccountManagerCollection;
		private ReservationSecurityGroupCollection _reservationSecurityGroupCollection;

		#region Properties
		[DataMember()]
		[XmlElement()]
		public UsersInfo UsersInfo
		{
			get{ return _userInfo;}
			set{ if(_userInfo!=value)
				{ _userInfo=value; OnPropertyChanged("UsersInfo"); }}
		}

		[DataMember()]
		[XmlArrayItem ]
		public WorkQueueGroupCollection WorkQueueGroupCollection
		{
			get{ return _workQueueGroupCollection;}
			set{ if(_workQueueGroupCollection!=value)
				{ _workQueueGroupCollection=value; OnPropertyChanged("WorkQueueGroupCollection"); }}
		}

		[DataMember()]
		[XmlArrayItem]
		public ReservationsSearchOrderCollection ReservationsSearchOrderCollection
		{
			get{ return _reservationsSearchOrderCollection;}
			set{ if(_reservationsSearchOrderCollection!=value)
				{ _reservationsSearchOrderCollection=value; OnPropertyChanged("ReservationsSearchOrderCollection"); }}
		}

		[DataMember()]
		[XmlArrayItem ]
		public ReservationSecurityGroupCollection SalesLinkGroupCollection
		{
			get{ return _salesLinkGroupCollection;}
			set{ if(_salesLinkGroupCollection!=value)
				{ _salesLinkGroupCollection=value; OnPropertyChanged("SalesLinkGroupCollection"); }}
		}

		[DataMember()]
		[XmlArrayItem]
		public ReservationSecurityGroupCollection MyAccountManagerCollection
		{
			get{ return _MyAccountManagerCollection;}
			set{ if(_MyAccountManagerCollection!=value)
				{ _MyAccountManagerCollection=value; OnPropertyChanged("MyAccountManagerCollection"); }}
		}
		[DataMember()]
		[XmlArrayItem]
		public ReservationSecurityGroupCollection ReservationSecurityGroupCollection
		{
			get{ return _reservationSecurityGroupCollection;}
			set{ if(_reservationSecurityGroupCollection!=value)
				{ _reservationSecurityGroupCollection=value; OnPropertyChanged("ReservationSecurityGroupCollection"); }}
		}
		#endregion


		/// <summary>
		/// Delegates to the shared serializer helper and returns ToString of its result, so the
		/// text reflects the property values at the moment of the call.
		/// </summary>
		public string ToXmlString()
		{
			return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString(); 
		}
	}
}
