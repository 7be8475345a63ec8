/*
 * Maps ride status updates between XML and objects. RideStatusCollection parses an XML string into
 * a list. Each RideStatusObject carries one reservation's status action, identifiers, driver and
 * vehicle details, GPS position, speed, ETA and status time. Several properties take XML attribute
 * names that differ from their C# names, so the attribute names, not the property names, define
 * the XML format.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    #region RideStatusCollection

	[Serializable()]
	[CollectionDataContract]
	[XmlRootAttribute(ElementName = "RideStatusCollection", Namespace = "")]
	public class RideStatusCollection : Collection<RideStatusObject> 
	{
        /// <summary>
        /// Works only from its xml argument, not from the instance it is called on. It returns a
        /// new collection deserialized through the shared helper and cast to RideStatusCollection.
        /// </summary>
        public RideStatusCollection ConvertXMLToRideStatusCollection(string xml)
        {
            return (RideStatusCollection)XmlSerializerDeserializer.GetDeserializedObject(typeof(RideStatusCollection), xml);
        }
	}

    #endregion

    #region RideStatusObject

    [DataContract]
	[XmlRootAttribute(ElementName = "RideStatusObject")]
	public class RideStatusObject
	{
        /// <summary>
        /// Action is written as the StatusAction attribute.
        /// </summary>
        [DataMember]
        [XmlAttribute("StatusAction")]
        public int Action { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "ReservationID")]
		public string ReservationID { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "ReservationNo")]
		public string ReservationNo { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "VendorReservationNo")]
		public string VendorReservationNo { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "AccountNumber")]
		public int AccountNumber { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "CarNo")]
		public string CarNo { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "Color")]
		public string Color { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "DriverId")]
		public string DriverId { get; set; }

        /// <summary>
        /// The XML attribute is DriverName while the property is Name; likewise, Lng below maps to
        /// the Lon attribute.
        /// </summary>
        [DataMember]
        [XmlAttribute(AttributeName = "DriverName")] 
		public string Name { get; set; }

        [DataMember]
        [XmlAttribute(AttributeName = "Phone")]
		public string Phone { get; set; }

        [DataMember]
        [XmlAttribute("LicensePlate")]
		public string LicensePlate { get; set; }

        [DataMember]
        [XmlAttribute("Make")]
		public string Make { get; set; }

        [DataMember]
        [XmlAttribute("Model")]
		public string Model { get; set; }

        [DataMember]
        [XmlAttribute("Accuracy")]
		public int Accuracy { get; set; }

        [DataMember]
        [XmlAttribute("Heading")]
		public float Heading { get; set; }

        [DataMember]
        [XmlAttribute("IsGPS")]
		public bool IsGPS { get; set; }

        [DataMember]
        [XmlAttribute("Lat")]
		public float Lat { get; set; }

        [DataMember]
        [XmlAttribute("Lon")]
		public float Lng { get; set; }

        [DataMember]
        [XmlAttribute("Speed")]
		public decimal Speed { get; set; }

        [DataMember]
        [XmlAttribute("ETA")]
		public DateTime ETA { get; set; }

        [DataMember]
        [XmlAttribute("StatusTime")]
		public DateTime StatusTime { get; set; }

        [DataMember]
        [XmlAttribute("VehicleType")]
		public int VehicleType { get; set; }
	}

    #endregion
}
