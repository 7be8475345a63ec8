/*
 * Carries one set of transport and staffing choices as a serializable entity: a free-text travel
 * time, arrival (Arr) and departure (Dep) flags, staff option flags, an LLOnSite flag and a
 * collection of QuoteAddress items. Each property wraps a private field. Its setter stores a new
 * value only when it differs from the old one, then passes the property's own name to the
 * OnPropertyChanged method inherited from BaseBusinessEntity. The members are marked for three
 * serializers: binary through Serializable, DataContractSerializer through DataMember, and
 * XmlSerializer, where the scalar values become attributes of a TransportationNeed element.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable()]
	[DataContractAttribute()]
	[XmlRoot(ElementName="TransportationNeed")]
	public  class TransportationNeed:BaseBusinessEntity
	{
		#region Variables
		/// <summary>
		/// Kept as a string, so any text passes through without parsing or validation. It starts as
		/// null, and while it is null XmlSerializer leaves the attribute out of the output.
		/// </summary>
		private string _estTravelTime ;
		/// <summary>
		/// This and every other bool field here starts false. Each flag is independent: nothing in
		/// this class stops several arrival or departure options from being true at once, or
		/// requires any one of them to be set.
		/// </summary>
		private bool _arrIndividualTransfers ;
		private bool _arrGroupByFlight ;
		private bool _arrShuttleVehicle ;
		private bool _arrGroupByArrivalTime ;
		private bool _depIndividualTransfers ;
		private bool _depGroupByFlight ;
		private bool _depShuttleVehicle ;
		private bool _depMassDeparture ;
		private bool _staffOptionsEntireEvent;
		private bool _staffOptionsArrivals;
		private bool _staffOptionsDepartures;
		private bool _staffOptionsOffSiteEvent;
		private bool _staffOptionsNoGreeters;
		private bool _LLOnSite;

		/// <summary>
		/// Starts null and is never created by this class, so code that reads
		/// QuoteAddressCollection has to allow for a missing collection.
		/// </summary>
		private QuoteAddressCollection _quoteAddressCollection;

		#endregion

		#region Properties
		[DataMember()]
		[XmlAttribute()]
		public string EstTravelTime
		{
			get{ return _estTravelTime;}
			// Same guard in every setter here: the != test compares strings by value, so assigning
			// equal text calls neither the store nor OnPropertyChanged, while switching between
			// null and empty string counts as a change.
			set{ if(_estTravelTime!=value)
				{ _estTravelTime=value; OnPropertyChanged("EstTravelTime"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool ArrIndividualTransfers
		{
			get{ return _arrIndividualTransfers;}
			set{ if(_arrIndividualTransfers!=value)
				{ _arrIndividualTransfers=value; OnPropertyChanged("ArrIndividualTransfers"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool ArrGroupByFlight
		{
			get{ return _arrGroupByFlight;}
			set{ if(_arrGroupByFlight!=value)
				{ _arrGroupByFlight=value; OnPropertyChanged("ArrGroupByFlight"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool ArrShuttleVehicle
		{
			get{ return _arrShuttleVehicle;}
			set{ if(_arrShuttleVehicle!=value)
				{ _arrShuttleVehicle=value; OnPropertyChanged("ArrShuttleVehicle"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool ArrGroupByArrivalTime
		{
			get{ return _arrGroupByArrivalTime;}
			set{ if(_arrGroupByArrivalTime!=value)
				{ _arrGroupByArrivalTime=value; OnPropertyChanged("ArrGroupByArrivalTime"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool DepIndividualTransfers
		{
			get{ return _depIndividualTransfers;}
			set{ if(_depIndividualTransfers!=value)
				{ _depIndividualTransfers=value; OnPropertyChanged("DepIndividualTransfers"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool DepGroupByFlight
		{
			get{ return _depGroupByFlight;}
			set{ if(_depGroupByFlight!=value)
				{ _depGroupByFlight=value; OnPropertyChanged("DepGroupByFlight"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool DepShuttleVehicle
		{
			get{ return _depShuttleVehicle;}
			set{ if(_depShuttleVehicle!=value)
				{ _depShuttleVehicle=value; OnPropertyChanged("DepShuttleVehicle"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool DepMassDeparture
		{
			get{ return _depMassDeparture;}
			set{ if(_depMassDeparture!=value)
				{ _depMassDeparture=value; OnPropertyChanged("DepMassDeparture"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool StaffOptionsEntireEvent
		{
			get{ return _staffOptionsEntireEvent;}
			set{ if(_staffOptionsEntireEvent!=value)
				{ _staffOptionsEntireEvent=value; OnPropertyChanged("StaffOptionsEntireEvent"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool StaffOptionsArrivals
		{
			get{ return _staffOptionsArrivals;}
			set{ if(_staffOptionsArrivals!=value)
				{ _staffOptionsArrivals=value; OnPropertyChanged("StaffOptionsArrivals"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool StaffOptionsDepartures
		{
			get{ return _staffOptionsDepartures;}
			set{ if(_staffOptionsDepartures!=value)
				{ _staffOptionsDepartures=value; OnPropertyChanged("StaffOptionsDepartures"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool StaffOptionsOffSiteEvent
		{
			get{ return _staffOptionsOffSiteEvent;}
			set{ if(_staffOptionsOffSiteEvent!=value)
				{ _staffOptionsOffSiteEvent=value; OnPropertyChanged("StaffOptionsOffSiteEvent"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool StaffOptionsNoGreeters
		{
			get{ return _staffOptionsNoGreeters;}
			set{ if(_staffOptionsNoGreeters!=value)
				{ _staffOptionsNoGreeters=value; OnPropertyChanged("StaffOptionsNoGreeters"); }}
		}

        [DataMember()]
        [XmlAttribute()]
        public bool LLOnSite
		{
			get{ return _LLOnSite;}
			set{ if(_LLOnSite!=value)
				{ _LLOnSite=value; OnPropertyChanged("LLOnSite"); }}
		}

        [DataMember()]
		[XmlArrayItem ]
		public QuoteAddressCollection QuoteAddressCollection
		{
			get{ return _quoteAddressCollection;}
			// The test compares collection references, so assigning the same instance again does
			// nothing, and adding or removing items inside the collection never passes through
			// this setter.
			set{ if(_quoteAddressCollection!=value)
				{ _quoteAddressCollection=value; OnPropertyChanged("QuoteAddressCollection"); }}
		}
		#endregion
	}
}
