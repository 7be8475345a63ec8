/*
 * Serializable vehicle description made of auto-properties: ID, name, passenger limit, display
 * order and type ID.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable()]
	[DataContract()]
	[XmlRootAttribute(ElementName="Vehicle")]
	public class Vehicle
	{
		[DataMember()]
		[XmlAttribute()]
		public int VehicleID{get;set;}
		[DataMember()]
		[XmlAttribute(AttributeName="Vehicle")]
		public string VehicleName{get;set;}
		[DataMember()]
		[XmlAttribute()]
		public int MaxPassengers{get;set;}
		[DataMember()]
		[XmlAttribute()]
		public int DisplayOrder{get;set;}
		[DataMember()]
		[XmlAttribute()]
		public int VehicleTypeID	{get;set;}
	}
}
