/*
 * Describes one authorized vehicle entry with its ID, name, passenger limit, display order and
 * vehicle type ID. The first three properties use guarded setters that notify only on a change,
 * while DisplayOrder and VehicleTypeID are auto-properties that never notify.
 */
#region Using Directives

using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Specific information about traveler company's vehicle authorization
    /// </summary>
	[XmlRoot(ElementName="AuthorizedVehicle")]
    [DataContract]
	public class AuthorizedVehicle : BaseBusinessEntity
	{
		#region Private fields
        /// <summary>
        /// Starts as an empty string, so the Vehicle attribute is written even before a name is
        /// assigned.
        /// </summary>
        private string _vehicleName = string.Empty;
		private int _vehicleID;
		private int _maxPassengers;
		#endregion

		#region XML Properties
        [XmlAttribute]
        [DataMember]
        public int VehicleID
		{
			get { return _vehicleID; }
			set
			{
				if (_vehicleID == value) return;
				_vehicleID = value;
				OnPropertyChanged(nameof(VehicleID));
			}
		}
        [XmlAttribute(AttributeName="Vehicle")]//intentionally leaving out "Name" for Silverlight Ria Service naming conflict
        [DataMember]
        public string VehicleName
		{
			get { return _vehicleName; }
			set
			{
				if (_vehicleName == value) return;
				_vehicleName = value;
				OnPropertyChanged(nameof(VehicleName));
			}
		}
        [XmlAttribute]
        [DataMember]
        public int MaxPassengers
		{
			get { return _maxPassengers; }
			set
			{
				if (_maxPassengers == value) return;
				_maxPassengers = value;
				OnPropertyChanged(nameof(MaxPassengers));
			}
		}
        /// <summary>
        /// An auto-property, so changing it raises no OnPropertyChanged, and code that listens for
        /// change notifications will not see updates to this or to VehicleTypeID.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int DisplayOrder { get; set; }
        [XmlAttribute]
        [DataMember]
        public int VehicleTypeID { get; set; }
		#endregion
	}
}
