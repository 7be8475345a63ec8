/*
 * Describes one vendor through identity, location, contact, activity figures, compliance, driver
 * and reservation fields. All are plain auto-properties written as XML attributes and data
 * members.
 */
using System.Xml.Serialization;
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable, DataContract]
    [XmlRoot]
    public class Vendor
    {
        [XmlAttribute,
        DataMember]
        public string VendorName { get; set; }
        [XmlAttribute,
        DataMember]
        public int  AscVendorId { get; set; }
        [XmlAttribute,
        DataMember]
        public string  Country { get; set; }
        [XmlAttribute,
        DataMember]
        public string State { get; set; }
        [XmlAttribute,
        DataMember]
        public string  City { get; set; }
        [XmlAttribute,
        DataMember]
        public string Phone { get; set; }
        [XmlAttribute,
        DataMember]
        public int RunsInLastYear { get; set; }
        /// <summary>
        /// This is an int, so the value is a whole number such as 12, never 12.5.
        /// </summary>
        [XmlAttribute,
        DataMember]
        public int DeviationPercent { get; set; }
        [XmlAttribute,
        DataMember]
        public string VendorType { get; set; }
        [XmlAttribute,
        DataMember]
        public string ComplianceStatus { get; set; }
        [XmlAttribute,
        DataMember]
        public int DisplayOrder { get; set; }
        /// <summary>
        /// A decimal that XmlSerializer writes in invariant form, for example 3.75.
        /// </summary>
        [XmlAttribute,
        DataMember]
        public decimal Distance { get; set; }
        [XmlAttribute,
        DataMember]
        public string QCI { get; set; }
        /// <summary>
        /// Kept as text with no date parsing, so its format is whatever the source supplied.
        /// </summary>
        [XmlAttribute,
        DataMember]
        public string LastResDate { get; set; }
        /// <summary>
        /// The first letter is lowercase. XML and data contract names follow the property name
        /// exactly, so renaming it changes the wire format.
        /// </summary>
        [XmlAttribute,
        DataMember]
        public int ascDriverID { get; set; }
        [XmlAttribute,
        DataMember]
        public string DriverName { get; set; }
        [XmlAttribute,
        DataMember]
        public string DriverNumber { get; set; }
        [XmlAttribute,
        DataMember]
        public string ReservationNumber { get; set; }
        [XmlAttribute,
        DataMember]
        public string VendorSearchColor { get; set; }
        /// <summary>
        /// XmlSerializer writes this flag as true or false.
        /// </summary>
        [XmlAttribute,
            DataMember]
        public bool IDriveVendor { get; set; }
    }
}
