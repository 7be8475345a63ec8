/*
 * Bundles the data for one document upload: associate, account and vendor vehicle identifiers,
 * each as an integer ID plus a string secure ID, then category, type, file name, source system,
 * description, an optional expiration date and the file bytes. Every property except the file
 * bytes keeps a backing field and calls the base entity's OnPropertyChanged only when the new
 * value differs. Most values map to XML attributes; the expiration date maps to an element, and
 * the file bytes are left out of XML but still travel as a data member.
 */
using System;
using Newtonsoft.Json;
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    
    [System.Serializable]
    [XmlRoot(ElementName = "DocumentUploadRequest")]
    [DataContract]
    public class DocumentUploadRequest : BaseBusinessEntity, IHasAccountID, IHasAssociateID, IHasVendorVehicleID
    {
        private int _associateID;
        [DataMember]
        [XmlAttribute]
        public int AssociateID
        {
            get { return _associateID; }
            // Assigning the value it already holds does nothing, so a repeated assignment such as
            // 12 then 12 notifies listeners once, not twice.
            set
            {
                if (_associateID != value)
                {
                    _associateID = value;
                    OnPropertyChanged(nameof(AssociateID));
                }
            }
        }

        /// <summary>
        /// Unlike the response types, string fields here start as null, and XmlSerializer omits
        /// null attributes, so a secure ID that is never set does not appear in the XML at all.
        /// </summary>
        private string _associateSecureID;
        [DataMember]
        [XmlAttribute]
        public string AssociateSecureID
        {
            get { return _associateSecureID; }
            set
            {
                // String inequality compares content, so assigning a different string instance
                // with the same characters is not treated as a change and raises no notification.
                if (_associateSecureID != value)
                {
                    _associateSecureID = value;
                    OnPropertyChanged(nameof(AssociateSecureID));
                }
            }
        }

        private int _associateRelationshipID;
        [DataMember]
        [XmlAttribute]
        public int AssociateRelationshipID
        {
            get { return _associateRelationshipID; }
            set
            {
                if (_associateRelationshipID != value)
                {
                    _associateRelationshipID = value;
                    OnPropertyChanged(nameof(AssociateRelationshipID));
                }
            }
        }

        /// <summary>
        /// An int attribute is always written, so an account that is never set serializes as "0"
        /// rather than being absent.
        /// </summary>
        private int _accountID;
        [DataMember]
        [XmlAttribute]
        public int AccountID
        {
            get
            {
                return _accountID;
            }

            set
            {
                // Same guard as the other setters: only a real change stores the value and calls
                // OnPropertyChanged with this property's name.
                if (_accountID != value)
                {
                    _accountID = value;
                    OnPropertyChanged(nameof(AccountID));
                }
            }
        }

        private string _accountSecureID;
        [DataMember]
        [XmlAttribute]
        public string AccountSecureID
        {
            get { return _accountSecureID; }
            set
            {
                if (_accountSecureID != value)
                {
                    _accountSecureID = value;
                    OnPropertyChanged(nameof(AccountSecureID));
                }
            }
        }

        private int _vendorVehicleID;
        [DataMember]
        [XmlAttribute]
        public int VendorVehicleID
        {
            get { return _vendorVehicleID; }
            set
            {
                if (_vendorVehicleID != value)
                {
                    _vendorVehicleID = value;
                    OnPropertyChanged(nameof(VendorVehicleID));
                }
            }
        }

        private string _vendorVehicleSecureID;
        [DataMember]
        [XmlAttribute]
        public string VendorVehicleSecureID
        {
            get { return _vendorVehicleSecureID; }
            set
            {
                if (_vendorVehicleSecureID != value)
                {
                    _vendorVehicleSecureID = value;
                    OnPropertyChanged(nameof(VendorVehicleSecureID));
                }
            }
        }

        /// <summary>
        /// Stored exactly as given, with no check against any list of known categories.
        /// </summary>
        private string _categoryName;
        [DataMember]
        [XmlAttribute]
        public string CategoryName
        {
            get { return _categoryName; }
            set
            {
                if (_categoryName != value)
                {
                    _categoryName = value;
                    OnPropertyChanged(nameof(CategoryName));
                }
            }
        }

        private string _documentType;
        [DataMember]
        [XmlAttribute]
        public string DocumentType
        {
            get { return _documentType; }
            set
            {
                if (_documentType != value)
                {
                    _documentType = value;
                    OnPropertyChanged(nameof(DocumentType));
                }
            }
        }

        private string _documentFileName;
        [DataMember]
        [XmlAttribute]
        public string DocumentFileName
        {
            get { return _documentFileName; }
            set
            {
                if (_documentFileName != value)
                {
                    _documentFileName = value;
                    OnPropertyChanged(nameof(DocumentFileName));
                }
            }
        }

        /// <summary>
        /// An auto-property with no backing field or guard, so setting the file bytes never raises
        /// a change notification; XmlIgnore drops it from XML output, while DataMember keeps it in
        /// data-contract payloads.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public byte[] DocumentFileContent { get; set; }

        private string _sourceSystem;
        [DataMember]
        [XmlAttribute]
        public string SourceSystem
        {
            get { return _sourceSystem; }
            set
            {
                if (_sourceSystem != value)
                {
                    _sourceSystem = value;
                    OnPropertyChanged(nameof(SourceSystem));
                }
            }
        }
        private string _description;
        [DataMember]
        [XmlAttribute]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// XmlSerializer cannot write a nullable value type as an attribute, so this optional date
        /// is mapped to an element instead.
        /// </summary>
        DateTime? _expirationDate;
        [XmlElement]
        [DataMember]
        public DateTime? ExpirationDate
        {
            get {
                return _expirationDate;
            }
            set
            {
                // The lifted comparison treats null and null as equal but null and a date as
                // different, so both setting a first date and clearing an existing one notify.
                if(_expirationDate != value)
                {
                    _expirationDate = value;
                    OnPropertyChanged(nameof(ExpirationDate));
                }
            }
        }
    }
}
