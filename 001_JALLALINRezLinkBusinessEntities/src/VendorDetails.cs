/*
 * Holds a vendor's identity, contact, location, compliance, currency and legal-entity details as a
 * plain data carrier. It can be written as XML, with every property as an attribute of a
 * VendorDetails element, and through data-contract serialization. Identifier and contact fields
 * are auto-properties, and the rest keep private backing fields with initial values. It does not
 * derive from BaseBusinessEntity the way the deviation and driver entities do, so its setters only
 * store the value and report no change.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    [Serializable]
    [XmlRootAttribute("VendorDetails")]
    [DataContract]
    public class VendorDetails
    {
        #region PrivateMembers

        /// <summary>
        /// These initial values apply only when the object is built through its constructor, as
        /// XmlSerializer does. Data-contract deserialization creates the object without running
        /// field initializers, so a member missing from the incoming data leaves the field at its
        /// type default (null, 0 or false) instead.
        /// </summary>
        private string _complianceStatus = String.Empty;
        private string _vendorType = String.Empty;
        /// <summary>
        /// The currency defaults to the ISO 4217 code USD and the legal entity to ID 1 with a fixed
        /// name, so a new object already names a currency and an entity before any setter runs.
        /// </summary>
        private string _vendorCurrencyCode = "USD";
        private int _legalEntityID = 1;
        private string _legalEntityName = "Zalretor";
        private bool _no12HrQA = false;
        private bool _no2HrQA = false;
        /// <summary>
        /// This starts as null rather than empty. XmlSerializer writes no attribute for a null
        /// string, so an unset TLCNumber is absent from the XML output instead of appearing as an
        /// empty attribute.
        /// </summary>
        private string _tLCNumber = null;

        #endregion

        #region PublicMembers

        /// <summary>
        /// AttributeName here is the same as the property name, so the attribute is written exactly
        /// as AscVendorID, just like the unnamed XmlAttribute properties below.
        /// </summary>
        [XmlAttribute(AttributeName = "AscVendorID")]
        [DataMember]
        public int AscVendorID { get; set; }

        [XmlAttribute(AttributeName = "AssociateNumber")]
        [DataMember]
        public int AssociateNumber { get; set; }


        [XmlAttribute]
        [DataMember]
        public string VendorName { get; set; }

        [XmlAttribute]
        [DataMember]
        public string AscVendorSecureID { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Phone { get; set; }

        [XmlAttribute]
        [DataMember]
        public string CellPhone { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Nextel { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Fax { get; set; }

        [XmlAttribute]
        [DataMember]
        public string City { get; set; }

        [XmlAttribute]
        [DataMember]
        public string State { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Country { get; set; }

        [XmlAttribute]
        [DataMember]
        public string ComplianceStatus
        {
            get
            {
                return _complianceStatus;
            }

            set
            {
                if (_complianceStatus != value)
                {
                    _complianceStatus = value;
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string VendorType
        {
            get
            {
                return _vendorType;
            }

            set
            {
                if (_vendorType != value)
                {
                    _vendorType = value;
                }
            }
        }

        /// <summary>
        /// Both QA flags default to false and are written as true or false XML attribute values.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool No12HrQA
        {
            get
            {
                return _no12HrQA;
            }

            set
            {
                if (_no12HrQA != value)
                {
                    _no12HrQA = value;
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public bool No2HrQA

        {
            get
            {
                return _no2HrQA;
            }

            set
            {
                if (_no2HrQA != value)
                {
                    _no2HrQA = value;
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string VendorCurrencyCode
        {
            get
            {
                return _vendorCurrencyCode;
            }

            set
            {
                if (_vendorCurrencyCode != value)
                {
                    _vendorCurrencyCode = value;
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public int LegalEntityID
        {
            get
            {
                return _legalEntityID;
            }

            set
            {
                if (_legalEntityID != value)
                {
                    _legalEntityID = value;
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string LegalEntityName
        {
            get
            {
                return _legalEntityName;
            }

            set
            {
                if (_legalEntityName != value)
                {
                    _legalEntityName = value;
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public string TLCNumber
        {
            get
            {
                return _tLCNumber;
            }

            set
            {
                if (_tLCNumber != value)
                {
                    _tLCNumber = value;
                }
            }
        }

        #endregion
    }
}
