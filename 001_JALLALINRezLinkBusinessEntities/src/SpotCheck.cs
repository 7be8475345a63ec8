/*
 * Carries the fields of a spot-check record, including reservation, employee, type, WorkQID, notes
 * and creation values, plus a nested list of employees, for data-contract and XML serialization.
 * Each property stores its value in a private backing field. It calls the inherited
 * OnPropertyChanged with its own name only when the new value differs from the stored one, so
 * assigning an equal value does nothing. Scalars are written as XML attributes, and the employee
 * list is the only nested collection.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using JALLALIN.RezLink.SystemCore.Interfacing;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, DataContract]
    [XmlRoot(ElementName = "SpotCheck")]
    public class SpotCheck : BaseBusinessEntity
    {
        private int _spotCheckCatchesID;
        private int _reservationID;
        private int _spotCheckEmployeeID;
        private string _spotCheckEmployee;
        private string _spotCheckType;
        private int _workQID;
        private string _spotCheckNotes;
        private string _createdBy;
        /// <summary>
        /// The creation date is held as text, not DateTime, so no parsing or format check happens
        /// here; whatever string is set is stored and serialized as-is.
        /// </summary>
        private string _createdDate;
        /// <summary>
        /// Starts null and nothing in this class creates it, so code that enumerates it must handle
        /// null.
        /// </summary>
        private SpotCheckEmployeeCollection _spotCheckEmployeeCollection;

        [DataMember, XmlAttribute()]
        public int SpotCheckCatchesID
        {
            get { return _spotCheckCatchesID; }
            set
            {
                // Integer comparison: a new instance holds 0, so assigning 0 first raises no
                // notification.
                if (_spotCheckCatchesID != value)
                {
                    _spotCheckCatchesID = value;
                    OnPropertyChanged("SpotCheckCatchesID");
                }
            }
        }

        [DataMember, XmlAttribute()]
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

        [DataMember, XmlAttribute()]
        public int SpotCheckEmployeeID
        {
            get { return _spotCheckEmployeeID; }
            set
            {
                if (_spotCheckEmployeeID != value)
                {
                    _spotCheckEmployeeID = value;
                    OnPropertyChanged("SpotCheckEmployeeID");
                }
            }
        }

        /// <summary>
        /// XmlSerializer writes no attribute for a null string, so an unset employee name is absent
        /// from the XML rather than empty.
        /// </summary>
        [DataMember, XmlAttribute()]
        public string SpotCheckEmployee
        {
            get { return _spotCheckEmployee; }
            set
            {
                // String != compares by value, so assigning an equal string from another instance
                // raises nothing, and null replacing null is also silent.
                if (_spotCheckEmployee != value)
                {
                    _spotCheckEmployee = value;
                    OnPropertyChanged("SpotCheckEmployee");
                }
            }
        }

        [DataMember, XmlAttribute()]
        public string SpotCheckType
        {
            get { return _spotCheckType; }
            set
            {
                if (_spotCheckType != value)
                {
                    _spotCheckType = value;
                    OnPropertyChanged("SpotCheckType");
                }
            }
        }

        [DataMember, XmlAttribute()]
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

        [DataMember, XmlAttribute()]
        public string SpotCheckNotes
        {
            get { return _spotCheckNotes; }
            set
            {
                if (_spotCheckNotes != value)
                {
                    _spotCheckNotes = value;
                    OnPropertyChanged("SpotCheckNotes");
                }
            }
        }

        [DataMember, XmlAttribute()]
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

        [DataMember, XmlAttribute()]
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // This is plain string comparison, so two texts meaning the same moment in
                // different formats still count as a change.
                if (_createdDate != value)
                {
                    _createdDate = value;
                    OnPropertyChanged("CreatedDate");
                }
            }
        }

        /// <summary>
        /// XmlArrayItem keeps a wrapper element named after this property and writes each
        /// SpotCheckEmployee as a child element inside it.
        /// </summary>
        [DataMember, XmlArrayItem()]
        public SpotCheckEmployeeCollection SpotCheckEmployeeCollection
        {
            get { return _spotCheckEmployeeCollection; }
            set
            {
                // Reference comparison: adding or removing items in the same collection instance
                // raises no notification for this property; only replacing the instance does.
                if (_spotCheckEmployeeCollection != value)
                {
                    _spotCheckEmployeeCollection = value;
                    OnPropertyChanged("SpotCheckEmployeeCollection");
                }
            }
        }



    }
}
