/*
 * Models a stored document and its metadata for transfer. DmsDocument carries the file name and
 * path, type, category details, the owning and secondary entity, delivery method and address, and
 * process ID. It also carries the source system, expiry, notes, creation and last-delivery data,
 * company and associate names, plus raw file bytes. Its metadata properties notify on change
 * through OnPropertyChanged, while the two byte arrays are plain auto-properties excluded from XML
 * but included in the data contract. DmsDocumentBase is a lighter set of auto-properties with no
 * change notification and is not a base of DmsDocument. DmsDocumentCollection lists DmsDocument
 * items and can serialize itself to XML.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [XmlRoot(ElementName = "DmsDocument")]
    [DataContract]
    public class DmsDocument : BaseBusinessEntity
    {
        /// <summary>
        /// Ints default to 0 and strings to null. XmlSerializer leaves a null string out of the
        /// output but writes an empty one as an empty attribute.
        /// </summary>
        private int _documentID;
        private string _documentFileName;
        private string _documentFilePath;
        private string _documentType;
        private int _categoryID;
        private string _categoryName;
        private string _categoryDesc;
        private string _categoryServerPath;
        /// <summary>
        /// EntityID with EntityType, and SecondaryEntityID with SecondaryEntityType, are kept as
        /// separate plain values; nothing here ties an ID to its type or checks them together.
        /// </summary>
        private int _entityID;
        private string _entityType;
        private int _secondaryEntityID;
        private string _secondaryEntityType;
        /// <summary>
        /// DeliveryMethod and DeliveryAddress are free text; nothing here checks that the address
        /// suits the method.
        /// </summary>
        private string _deliveryMethod;
        private string _deliveryAddress;
        private string _shortDescription;
        /// <summary>
        /// DocProcessID is a plain number; no link to a DocProcess object is kept or checked here.
        /// </summary>
        private int _docProcessID;
        private string _deliveryDocumentFileName;
        private string _sourceSystem;
        private string _deliveryDocumentFilePath;
        /// <summary>
        /// The three DateTime fields start at DateTime.MinValue, and that is what an unset
        /// expiration, creation or delivery date serializes as.
        /// </summary>
        private DateTime _expirationDate;
        private string _note;
        private DateTime _createdDate;
        private string _createdBy;
        /// <summary>
        /// ActiveFlag starts true when the object is built through its constructor, as
        /// XmlSerializer does. DataContractSerializer skips field initializers, so a document it
        /// reads without an ActiveFlag member ends up false.
        /// </summary>
        private bool _activeFlag = true;
        private DateTime _lastDeliveryDate;
        private string _companyName;
        private string _associateName;

        [DataMember]
        [XmlAttribute]
        public int DocumentID
        {
            get { return _documentID; }
            set
            {
                // Setting the same ID again is silent; setting 0 on a fresh document is also
                // silent because 0 is the default.
                if (_documentID != value)
                {
                    _documentID = value;
                    OnPropertyChanged("DocumentID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DocumentFileName
        {
            get { return _documentFileName; }
            set
            {
                // Strings compare by content, so assigning null over an empty name, or the
                // reverse, counts as a change.
                if (_documentFileName != value)
                {
                    _documentFileName = value;
                    OnPropertyChanged("DocumentFileName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DocumentFilePath
        {
            get { return _documentFilePath; }
            set
            {
                if (_documentFilePath != value)
                {
                    _documentFilePath = value;
                    OnPropertyChanged("DocumentFilePath");
                }
            }
        }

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
                    OnPropertyChanged("DocumentType");
                }
            }
        }

        /// <summary>
        /// Category ID, name, description and server path are independent values; changing
        /// CategoryID does not refresh the other three.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int CategoryID
        {
            get { return _categoryID; }
            set
            {
                if (_categoryID != value)
                {
                    _categoryID = value;
                    OnPropertyChanged("CategoryID");
                }
            }
        }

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
                    OnPropertyChanged("CategoryName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string CategoryDesc
        {
            get { return _categoryDesc; }
            set
            {
                if (_categoryDesc != value)
                {
                    _categoryDesc = value;
                    OnPropertyChanged("CategoryDesc");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string CategoryServerPath
        {
            get { return _categoryServerPath; }
            set
            {
                if (_categoryServerPath != value)
                {
                    _categoryServerPath = value;
                    OnPropertyChanged("CategoryServerPath");
                }
            }
        }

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
                    OnPropertyChanged("EntityID");
                }
            }
        }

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
                    OnPropertyChanged("EntityType");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int SecondaryEntityID
        {
            get { return _secondaryEntityID; }
            set
            {
                if (_secondaryEntityID != value)
                {
                    _secondaryEntityID = value;
                    OnPropertyChanged("SecondaryEntityID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string SecondaryEntityType
        {
            get { return _secondaryEntityType; }
            set
            {
                if (_secondaryEntityType != value)
                {
                    _secondaryEntityType = value;
                    OnPropertyChanged("SecondaryEntityType");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DeliveryMethod
        {
            get { return _deliveryMethod; }
            set
            {
                if (_deliveryMethod != value)
                {
                    _deliveryMethod = value;
                    OnPropertyChanged("DeliveryMethod");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DeliveryAddress
        {
            get { return _deliveryAddress; }
            set
            {
                if (_deliveryAddress != value)
                {
                    _deliveryAddress = value;
                    OnPropertyChanged("DeliveryAddress");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string ShortDescription
        {
            get { return _shortDescription; }
            set
            {
                if (_shortDescription != value)
                {
                    _shortDescription = value;
                    OnPropertyChanged("ShortDescription");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int DocProcessID
        {
            get { return _docProcessID; }
            set
            {
                if (_docProcessID != value)
                {
                    _docProcessID = value;
                    OnPropertyChanged("DocProcessID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DeliveryDocumentFileName
        {
            get { return _deliveryDocumentFileName; }
            set
            {
                if (_deliveryDocumentFileName != value)
                {
                    _deliveryDocumentFileName = value;
                    OnPropertyChanged("DeliveryDocumentFileName");
                }
            }
        }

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
                    OnPropertyChanged("SourceSystem");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DeliveryDocumentFilePath
        {
            get { return _deliveryDocumentFilePath; }
            set
            {
                if (_deliveryDocumentFilePath != value)
                {
                    _deliveryDocumentFilePath = value;
                    OnPropertyChanged("DeliveryDocumentFilePath");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public DateTime ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                // DateTime comparison uses ticks only, so switching an equal date from local to
                // UTC Kind is ignored and its Kind stays as before.
                if (_expirationDate != value)
                {
                    _expirationDate = value;
                    OnPropertyChanged("ExpirationDate");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Note
        {
            get { return _note; }
            set
            {
                if (_note != value)
                {
                    _note = value;
                    OnPropertyChanged("Note");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (_createdDate != value)
                {
                    _createdDate = value;
                    OnPropertyChanged("CreatedDate");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                // Unlike DocProcess.CreatedBy, this field starts null, so an unset creator is
                // omitted from XML output.
                if (_createdBy != value)
                {
                    _createdBy = value;
                    OnPropertyChanged("CreatedBy");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public bool ActiveFlag
        {
            get { return _activeFlag; }
            set
            {
                // Setting true on a fresh document is silent because the field already starts
                // true.
                if (_activeFlag != value)
                {
                    _activeFlag = value;
                    OnPropertyChanged("ActiveFlag");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public DateTime LastDeliveryDate
        {
            get { return _lastDeliveryDate; }
            set
            {
                if (_lastDeliveryDate != value)
                {
                    _lastDeliveryDate = value;
                    OnPropertyChanged("LastDeliveryDate");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                // Because strings compare by content, setting the same company name again, even
                // from a separate string instance, raises no notification.
                if (_companyName != value)
                {
                    _companyName = value;
                    OnPropertyChanged("CompanyName");
                }
            }
        }

        /// <summary>
        /// Like every string here, this becomes an XML attribute, so quotes or angle brackets in it
        /// are escaped by the serializer rather than rejected.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string AssociateName
        {
            get { return _associateName; }
            set
            {
                if (_associateName != value)
                {
                    _associateName = value;
                    OnPropertyChanged("AssociateName");
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps the raw bytes out of the XML form, so XML output of a collection carries
        /// metadata only. DataMember still sends the bytes in the data contract. Being an
        /// auto-property, it raises no change notification when assigned.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public byte[] DocumentFileContent { get; set; }

        /// <summary>
        /// Same XML exclusion and lack of notification as DocumentFileContent; the two arrays are
        /// independent, so setting one leaves the other unchanged.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public byte[] DeliveryFileContent { get; set; }
    }

    /// <summary>
    /// Every property here is an auto-property, so setting any of them never calls
    /// OnPropertyChanged. Its names differ from DmsDocument's (DocumentCategoryID instead of
    /// CategoryID, plus DocumentFilePathID), and no conversion between the two is defined in this
    /// class.
    /// </summary>
    public class DmsDocumentBase : BaseBusinessEntity
    {
        [DataMember]
        [XmlAttribute]
        public int DocumentID { set; get; }
        [DataMember]
        [XmlAttribute]
        public string DocumentFileName { set; get; }
        /// <summary>
        /// DocumentFilePathID sits alongside the text DocumentFilePath; nothing here keeps the
        /// number and the path consistent.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int DocumentFilePathID { set; get; }
        [DataMember]
        [XmlAttribute]
        public string DocumentFilePath { set; get; }
        [DataMember]
        [XmlAttribute]
        public string DocumentType { set; get; }
        [DataMember]
        [XmlAttribute]
        public int DocumentCategoryID { set; get; }
        [DataMember]
        [XmlAttribute]
        public string DocumentCategoryName { set; get; }
        [DataMember]
        [XmlAttribute]
        public string DocumentCategoryDesc { set; get; }
        [DataMember]
        [XmlAttribute]
        public string DocumentCategoryServerPath { set; get; }
        [DataMember]
        [XmlAttribute]
        public string DeliveryMethod { set; get; }
        [DataMember]
        [XmlAttribute]
        public string DeliveryAddress { set; get; }
        [DataMember]
        [XmlAttribute]
        public string ShortDescription { set; get; }
        /// <summary>
        /// Unlike DmsDocument's byte arrays, this one is marked XmlAttribute, so XmlSerializer
        /// writes the bytes as base64 text inside an attribute, and a large file makes that
        /// attribute equally large.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public byte[] DocumentFileContent { set; get; }
    }

    /// <summary>
    /// An empty Namespace makes the root element be written without a namespace.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "DmsDocumentCollection", Namespace = "")]
    [CollectionDataContract]
    public class DmsDocumentCollection : Collection<DmsDocument>
    {
        /// <summary>
        /// Builds the XML from the items present at call time. Because the byte arrays are ignored
        /// in XML, the output size does not grow with file content.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
