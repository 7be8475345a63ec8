/*
 * Describes one row of a document upload work queue: the queue ID, vendor and driver numbers and
 * names, the document, its source system, audit fields, two status strings and an entity ID and
 * type. Each property stores its value and calls the base entity's OnPropertyChanged only when the
 * value actually changes, and every property is serialized as an XML attribute and data member.
 * Most strings start empty, but the two dates and the entity type start null, so XmlSerializer
 * omits them until they are set.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [System.Serializable]
    [DataContract]
    [XmlRoot("DocumentUploadWorkQ")]
    public class DocumentUploadWorkQ : BaseBusinessEntity
    {
        /// <summary>
        /// Int fields start at zero and are always written, so an unset queue ID appears in the XML
        /// as "0".
        /// </summary>
        private int _workQID;
        [DataMember]
        [XmlAttribute]
        public int WorkQID
        {
            get { return _workQID; }
            set
            {
                if (_workQID != value)
                {
                    _workQID = value;
                    OnPropertyChanged(nameof(WorkQID));
                }
            }
        }

        private int _vendorNumber;
        [DataMember]
        [XmlAttribute]
        public int VendorNumber
        {
            get { return _vendorNumber; }
            set
            {
                if (_vendorNumber != value)
                {
                    _vendorNumber = value;
                    OnPropertyChanged(nameof(VendorNumber));
                }
            }
        }

        /// <summary>
        /// The empty default means a new item writes VendorName as an empty attribute, whereas the
        /// null-default strings are left out.
        /// </summary>
        private string _vendorName = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string VendorName
        {
            get { return _vendorName; }
            set
            {
                // Setting null over the empty default counts as a change and notifies; the
                // attribute then disappears from XML output.
                if (_vendorName != value)
                {
                    _vendorName = value;
                    OnPropertyChanged(nameof(VendorName));
                }
            }
        }

        private int _driverNumber;
        [DataMember]
        [XmlAttribute]
        public int DriverNumber
        {
            get { return _driverNumber; }
            set
            {
                if (_driverNumber != value)
                {
                    _driverNumber = value;
                    OnPropertyChanged(nameof(DriverNumber));
                }
            }
        }

        private string _driverName = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string DriverName
        {
            get { return _driverName; }
            set
            {
                if (_driverName != value)
                {
                    _driverName = value;
                    OnPropertyChanged(nameof(DriverName));
                }
            }
        }
        private int _documentID;
        [DataMember]
        [XmlAttribute]
        public int DocumentID
        {
            get { return _documentID; }
            set
            {
                if (_documentID != value)
                {
                    _documentID = value;
                    OnPropertyChanged(nameof(DocumentID));
                }
            }
        }

        private string _documentType = string.Empty;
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

        private string _sourceSystem = string.Empty;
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

        private string _lastModifiedBy = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string LastModifiedBy
        {
            get { return _lastModifiedBy; }
            set
            {
                if (_lastModifiedBy != value)
                {
                    _lastModifiedBy = value;
                    OnPropertyChanged(nameof(LastModifiedBy));
                }
            }
        }

        private string _createdBy = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (_createdBy != value)
                {
                    _createdBy = value;
                    OnPropertyChanged(nameof(CreatedBy));
                }
            }
        }

        /// <summary>
        /// The date is kept as a string and never parsed, so whatever format the caller supplies is
        /// stored and serialized unchanged.
        /// </summary>
        private string _lastModifiedDate;
        [DataMember]
        [XmlAttribute]
        public string LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set
            {
                // Equality here is plain string equality, so two texts for the same moment in
                // different formats count as a change.
                if (_lastModifiedDate != value)
                {
                    _lastModifiedDate = value; 
                    OnPropertyChanged(nameof(LastModifiedDate));
                }
            }
        }

        /// <summary>
        /// Starts null like LastModifiedDate, so a new item has no CreatedDate attribute until one
        /// is assigned.
        /// </summary>
        private string _createdDate;
        [DataMember]
        [XmlAttribute]
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (_createdDate != value)
                {
                    _createdDate = value;
                    OnPropertyChanged(nameof(CreatedDate));
                }
            }
        }

        /// <summary>
        /// Status and UploadStatus are separate fields with separate notifications, and changing
        /// one never touches the other.
        /// </summary>
        private string _status = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged(nameof(Status));
                }
            }
        }

        private string _uploadStatus = string.Empty;
        [DataMember]
        [XmlAttribute]
        public string UploadStatus
        {
            get { return _uploadStatus; }
            set
            {
                if (_uploadStatus != value)
                {
                    _uploadStatus = value;
                    OnPropertyChanged(nameof(UploadStatus));
                }
            }
        }

        /// <summary>
        /// Paired with EntityType below, but the two are set independently and nothing keeps them
        /// consistent.
        /// </summary>
        private int _entityID;
        [DataMember]
        [XmlAttribute]
        public int EntityID
        {
            get { return _entityID; }
            set
            {
                if (_entityID != value)
                {
                    _entityID = value;
                    OnPropertyChanged(nameof(EntityID));
                }
            }
        }

        /// <summary>
        /// Starts null, unlike most strings in this class, so it is left out of XML until assigned.
        /// </summary>
        private string _entityType;
        [DataMember]
        [XmlAttribute]
        public string EntityType
        {
            get { return _entityType; }
            set
            {
                if (_entityType != value)
                {
                    _entityType = value;
                    OnPropertyChanged(nameof(EntityType));
                }
            }
        }


    }
}
