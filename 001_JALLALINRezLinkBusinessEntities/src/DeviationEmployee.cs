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
    [Serializable]
    public class DeviationEmployee : BaseBusinessEntity
    {
        #region private fields

        /// <summary>
        /// The setters below notify only on a real change and pass the property name, which must
        /// match the property even where the field name differs.
        /// </summary>
        private int _deviationEmployeeID;
        private int _deviationID;
        /// <summary>
        /// This backs AscEmployeeResponsibleID. When renaming, update the notification string, not
        /// the field name.
        /// </summary>
        private int _employeeResponsibleID;
        /// <summary>
        /// This starts empty, so the name attribute is always written even when no employee is
        /// assigned.
        /// </summary>
        private string _ascEmployeeResponsibleName = String.Empty;
        private bool _coachable;

        #endregion private fields

        #region public Properties

        /// <summary>
        /// DeviationEmployeeID, int, primary key
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int DeviationEmployeeID
        {
            // There is no XmlRoot here. Inside Deviations, each instance is written as a
            // DeviationEmployee item element.
            get { return _deviationEmployeeID; }
            set
            {
                if (_deviationEmployeeID != value)
                {
                    _deviationEmployeeID = value;
                    OnPropertyChanged("DeviationEmployeeID");
                }
            }
        }

        /// <summary>
        /// DeviationID, int, Parent Deivation Qualifier
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int DeviationID
        {
            get { return _deviationID; }
            set
            {
                if (_deviationID != value)
                {
                    _deviationID = value;
                    OnPropertyChanged("DeviationID");
                }
            }
        }

        /// <summary>
        /// EmployeeResponsible ID
        /// </summary>
        ///
        [DataMember]
        [XmlAttribute]
        public int AscEmployeeResponsibleID
        {
            get { return _employeeResponsibleID; }
            set
            {
                if (_employeeResponsibleID != value)
                {
                    _employeeResponsibleID = value;
                    OnPropertyChanged("AscEmployeeResponsibleID");
                }
            }
        }

        /// <summary>
        /// EmployeeResponsible Fullname
        /// </summary>
        ///
        [DataMember]
        [XmlAttribute]
        public string AscEmployeeResponsibleName
        {
            get { return _ascEmployeeResponsibleName; }
            set
            {
                if (_ascEmployeeResponsibleName != value)
                {
                    _ascEmployeeResponsibleName = value;
                    OnPropertyChanged("AscEmployeeResponsibleName");
                }
            }
        }

        /// <summary>
        /// Is employee coachable
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool Coachable
        {
            get { return _coachable; }
            set
            {
                // Defaults to false and serialises as "true" or "false".
                if (_coachable != value)
                {
                    _coachable = value;
                    OnPropertyChanged("Coachable");
                }
            }
        }
        #endregion
    }
}
