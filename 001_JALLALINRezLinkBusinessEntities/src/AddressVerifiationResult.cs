/*
 * Describes the result of an address check: a status, a message, a flag for whether to prompt the
 * user, and a list of candidate addresses. VerifiedAddress is a plain record of auto-properties
 * with no change notification. Its ToString lists every public property as name: value pairs and
 * caches the reflected property list on first use.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [XmlRoot]
    public class VerifiedAddress
    {
        [DataMember]
        [XmlAttribute]
        public string AddressName { get; set; }

        [DataMember]
        [XmlAttribute]
        public string AddressLine1 { get; set; }

        [DataMember]
        [XmlAttribute]
        public string AddressLine2 { get; set; }

        [DataMember]
        [XmlAttribute]
        public string AddressLine3 { get; set; }

        /// <summary>
        /// AddressLine4 has no XmlAttribute, so XmlSerializer writes it as a child element while
        /// the other strings become attributes.
        /// </summary>
        [DataMember]
        public string AddressLine4 { get; set; }

        [DataMember]
        [XmlAttribute]
        public string City { get; set; }

        [DataMember]
        [XmlAttribute]
        public string State { get; set; }

        [DataMember]
        [XmlAttribute]
        public string StateAbbreviation { get; set; }

        [DataMember]
        [XmlAttribute]
        public string Postal { get; set; }

        [DataMember]
        [XmlAttribute]
        public string Country { get; set; }

        /// <summary>
        /// Latitude and Longitude default to 0 and are not range-checked.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public double Latitude { get; set; }

        [DataMember]
        [XmlAttribute]
        public double Longitude { get; set; }

        [DataMember]
		[XmlAttribute]
        public string GooglePlaceID { get; set; }

        [DataMember]
		[XmlAttribute]
        public int CityID { get; set; }

        [DataMember]
		[XmlAttribute]
        public int MarketID { get; set; }

        [DataMember]
		[XmlAttribute]
        public string MarketName { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Reflection runs once per instance. The array is kept in an instance field, so each
            // new VerifiedAddress pays for the lookup again on its first ToString call.
            if (_PropertyInfos == null)
            {
                // GetType() returns the runtime type, so a derived class's public properties are
                // listed too. Reflection does not promise any particular order for them.
                _PropertyInfos = this.GetType().GetProperties();
            }

            List<string> values = new List<string>(_PropertyInfos.Length);

            foreach (PropertyInfo p in _PropertyInfos)
            {
                // A null value prints as empty, so an unset AddressLine2 appears as "AddressLine2:
                // ". Numbers use the current culture's ToString, so a Latitude of 40.5 may print
                // as 40,5.
                object val = p.GetValue(this, null) ?? "";
                values.Add(p.Name + ": " + val.ToString());
            }

            return string.Join(", ", values);
        }
	    /// <summary>
	    /// This field is private and has no DataMember, so neither serializer writes it. A
	    /// deserialized object starts with it null and rebuilds it on demand.
	    /// </summary>
	    private PropertyInfo[] _PropertyInfos;
    }

    /// <summary>
    /// This is an empty subclass. It only fixes the data-contract and XML root naming for a list of
    /// VerifiedAddress.
    /// </summary>
    [CollectionDataContract, XmlRoot(Namespace = "", ElementName = "VerifiedAddressCollection")]
    public class VerifiedAddressCollection : System.Collections.ObjectModel.Collection<VerifiedAddress>
    {

    }

    [DataContract, XmlRoot(Namespace = "", ElementName="AddressVerificationResult")]
    public class AddressVerificationResult
    {
        /// <summary>
        /// The list may be null if it was never assigned, since nothing here creates it. Readers
        /// should check for null before iterating.
        /// </summary>
        [DataMember, XmlArrayItem()]
        public VerifiedAddressCollection VerifiedAddressCollection { get; set; }

        [DataMember, XmlElement]
        public AddressVerifiationStatus AddressVerificationStatus { get; set; }

        [DataMember, XmlElement]
        public string Message { get; set; }

        [DataMember, XmlElement]
        public bool PromptToUser { get; set; }
    }
}
