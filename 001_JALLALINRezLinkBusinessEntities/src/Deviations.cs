/*
 * Carries one deviation record for a reservation. It holds identifiers, type and note texts,
 * customer-impact and completion flags, and the responsible vendor with name and email. It also
 * holds mail flags, several free-text fields, creation info, a nested list of DeviationEmployee
 * rows and an archive flag. Each property wraps a private field and calls OnPropertyChanged from
 * BaseBusinessEntity with its own name only when the new value differs from the stored one. Scalar
 * properties become attributes of a Deviations element, while the employee list becomes a child
 * wrapper element, so a deviation and its employees serialize as one element tree.
 */
#region Using Directives

using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

#endregion Using Directives

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// PR2-24HR Vendor Resolving Agent Coaching entity to manage the fields that are going to be updated on the tables.
    /// Covers the update of the Generic Deviation Table and the Vendor Confirmation Missed Table.
    /// </summary>
    [DataContract]
    [XmlRoot(ElementName = "Deviations")]
    [Serializable]
    public class Deviations : BaseBusinessEntity
    {
        #region private fields

        /// <summary>
        /// The int fields start at 0 and the bool fields at false until set.
        /// </summary>
        private int _deviationID;
        private int _reservationID;
        private int _workQID;
        private int _loginAssociateID;
        /// <summary>
        /// These string fields have no initializer and start as null, which XmlSerializer leaves
        /// out of the output. Only the two vendor-responsible strings below start as String.Empty.
        /// </summary>
        private string _deviationType;
        private string _deviationNotes;
        private string _deviationNotesInternal;
        private string _deviationSolutionNotes;
        private bool _upsetCustomerImpact;
        private bool _negativeCustomerImpact;
        private bool _deviationCompleted;
        private string _deviationLearnedBy;
        /// <summary>
        /// Backs AscVendorResponsibleID; the field name and property name differ.
        /// </summary>
        private int _vendorResponsibleID;
        private bool _sendInternalMail;
        private bool _sendMailToVendor;
        /// <summary>
        /// These two start as String.Empty, so when unset they are written as empty attributes
        /// rather than left out.
        /// </summary>
        private String _ascVendorResponsibleName = String.Empty;
        private String _ascVendorResponsibleEmail = String.Empty;
        /// <summary>
        /// Stored as strings, so no format or value check is applied to them.
        /// </summary>
        private string _POB;
        private string _PaxInjured;
        private string _originalVehicle;
        private string _createdBy;
        /// <summary>
        /// The creation date is kept as a string, not a DateTime, so it is written and read exactly
        /// as given, with no date parsing or format rule.
        /// </summary>
        private string _createdDate;
        /// <summary>
        /// Starts as null and is not created on construction. A caller must assign a
        /// DeviationEmployeeCollection before adding employees through the property.
        /// </summary>
        private DeviationEmployeeCollection _deviationEmployeeCollection;
        private bool _isFromArchiveDB;
        #endregion private fields

        #region public Properties

        /// <summary>
        /// Reservation Deviation ID
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int DeviationID
        {
            get { return _deviationID; }
            set
            {
                // Setting DeviationID to 7 on a new instance raises one notification, from 0 to 7;
                // setting 7 again raises none.
                if (_deviationID != value)
                {
                    _deviationID = value;
                    OnPropertyChanged("DeviationID");
                }
            }
        }

        /// <summary>
        /// ReservationID, int, primary key
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int ReservationID
        {
            get { return _reservationID; }
            set
            {
                if (_reservationID != value)
                {
                    _reservationID = value;
                    OnPropertyChanged("ReservationID");
                }
            }
        }

        /// <summary>
        /// Work Queue ID
        /// </summary>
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
                    OnPropertyChanged("WorkQID");
                }
            }
        }

        /// <summary>
        /// Employee Login Associate
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int LoginAssociateID
        {
            get { return _loginAssociateID; }
            set
            {
                if (_loginAssociateID != value)
                {
                    _loginAssociateID = value;
                    OnPropertyChanged("LoginAssociateID");
                }
            }
        }

        /// <summary>
        /// Type of Deviation
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DeviationType
        {
            get { return _deviationType; }
            set
            {
                // String comparison is by content. Going from the initial null to "" counts as a
                // change and raises a notification.
                if (_deviationType != value)
                {
                    _deviationType = value;
                    OnPropertyChanged("DeviationType");
                }
            }
        }

        /// <summary>
        /// Deviation Notes
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string DeviationNotes
        {
            get { return _deviationNotes; }
            set
            {
                if (_deviationNotes != value)
                {
                    _deviationNotes = value;
                    OnPropertyChanged("DeviationNotes");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DeviationNotesInternal
        {
            get { return _deviationNotesInternal; }
            set
            {
                if (_deviationNotesInternal != value)
                {
                    _deviationNotesInternal = value;
                    OnPropertyChanged("DeviationNotesInternal");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DeviationSolutionNotes
        {
            get { return _deviationSolutionNotes; }
            set
            {
                if (_deviationSolutionNotes != value)
                {
                    _deviationSolutionNotes = value;
                    OnPropertyChanged("DeviationSolutionNotes");
                }
            }
        }


        /// <summary>
        /// UpsetCustomerImpact and NegativeCustomerImpact are separate flags, and nothing here
        /// stops both from being true.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool UpsetCustomerImpact
        {
            get { return _upsetCustomerImpact; }
            set
            {
                if (_upsetCustomerImpact != value)
                {
                    _upsetCustomerImpact = value;
                    OnPropertyChanged("UpsetCustomerImpact");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public bool NegativeCustomerImpact
        {
            get { return _negativeCustomerImpact; }
            set
            {
                if (_negativeCustomerImpact != value)
                {
                    _negativeCustomerImpact = value;
                    OnPropertyChanged("NegativeCustomerImpact");
                }
            }
        }

        /// <summary>
        /// Written as the attribute text true or false. No other property changes when this flag
        /// flips.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool DeviationCompleted
        {
            get { return _deviationCompleted; }
            set
            {
                if (_deviationCompleted != value)
                {
                    _deviationCompleted = value;
                    OnPropertyChanged("DeviationCompleted");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string DeviationLearnedBy
        {
            get { return _deviationLearnedBy; }
            set
            {
                if (_deviationLearnedBy != value)
                {
                    _deviationLearnedBy = value;
                    OnPropertyChanged("DeviationLearnedBy");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int AscVendorResponsibleID
        {
            get { return _vendorResponsibleID; }
            set
            {
                if (_vendorResponsibleID != value)
                {
                    _vendorResponsibleID = value;
                    OnPropertyChanged("AscVendorResponsibleID");
                }
            }
        }

        /// <summary>
        /// SendInternalMail and SendMailToVendor are stored flags only; this class sends no mail.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool SendInternalMail
        {
            get { return _sendInternalMail; }
            set
            {
                if (_sendInternalMail != value)
                {
                    _sendInternalMail = value;
                    OnPropertyChanged("SendInternalMail");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public bool SendMailToVendor
        {
            get { return _sendMailToVendor; }
            set
            {
                if (_sendMailToVendor != value)
                {
                    _sendMailToVendor = value;
                    OnPropertyChanged("SendMailToVendor");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string AscVendorResponsibleName
        {
            get { return _ascVendorResponsibleName; }
            set
            {
                if (_ascVendorResponsibleName != value)
                {
                    _ascVendorResponsibleName = value;
                    OnPropertyChanged("AscVendorResponsibleName");
                }
            }
        }

        /// <summary>
        /// There is no email format check; any string, including null, is stored.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string AscVendorResponsibleEmail
        {
            get { return _ascVendorResponsibleEmail; }
            set
            {
                if (_ascVendorResponsibleEmail != value)
                {
                    _ascVendorResponsibleEmail = value;
                    OnPropertyChanged("AscVendorResponsibleEmail");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string POB
        {
            get { return _POB; }
            set
            {
                if (_POB != value)
                {
                    _POB = value;
                    OnPropertyChanged("POB");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string PaxInjured
        {
            get { return _PaxInjured; }
            set
            {
                if (_PaxInjured != value)
                {
                    _PaxInjured = value;
                    OnPropertyChanged("PaxInjured");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string OriginalVehicle
        {
            get { return _originalVehicle; }
            set
            {
                if (_originalVehicle != value)
                {
                    _originalVehicle = value;
                    OnPropertyChanged("OriginalVehicle");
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
                if (_createdBy != value)
                {
                    _createdBy = value;
                    OnPropertyChanged("CreatedBy");
                }
            }
        }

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
                    OnPropertyChanged("CreatedDate");
                }
            }
        }

        /// <summary>
        /// [XmlArrayItem] with no name gives each item element the default name for
        /// DeviationEmployee. The items sit inside a wrapper element named after this property.
        /// </summary>
        [DataMember]
        [XmlArrayItem]
        public DeviationEmployeeCollection DeviationEmployeeCollection
        {
            get { return _deviationEmployeeCollection; }
            set
            {
                // Comparison is by reference, so adding employees to the current collection raises
                // no notification. Only assigning a different collection instance does.
                if (_deviationEmployeeCollection != value)
                {
                    _deviationEmployeeCollection = value;
                    OnPropertyChanged("DeviationEmployeeCollection");
                }
            }
        }

        /// <summary>
        /// IsFromArchiveDB
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IsFromArchiveDB
        {
            // Like the other flags, this defaults to false. Nothing in this class sets it from the
            // other fields.
            get { return _isFromArchiveDB; }
            set
            {
                if (_isFromArchiveDB != value)
                {
                    _isFromArchiveDB = value;
                    OnPropertyChanged("IsFromArchiveDB");
                }
            }
        }
        #endregion
    }
}
