/*
 * Describes one reservation listed as overlapping in a VendorMessage's
 * OverlapReservationCollection. It is a plain set of values with no base class, validation or
 * change notification, and every member is written as an XML attribute.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract()]
    [XmlRoot()]
    public class VendorOverLapReservations
    {
        [DataMember()]
        [XmlAttribute()]
        public int ReservationID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string ReservationSecureID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string ReservationNumber { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public int PaxID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PassengerName { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PickupSummary { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string DropOffSummary { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string VehicleID { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string Vehicle { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string TripType { get; set; }
        [DataMember()]
        [XmlAttribute()]
        public string PUDateTime { get; set; }
        /// <summary>
        /// The lower-case name is used as it stands, so the XML attribute and the data member are
        /// both named ascDriverID, and renaming the property changes both.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public int ascDriverID { get; set; }

    }
}
