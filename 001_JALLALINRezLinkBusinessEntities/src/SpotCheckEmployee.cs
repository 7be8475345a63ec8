/*
 * Links one employee to a spot-check record through SpotCheckCatchesID and carries that employee's
 * responsible ID, name and a coachable flag. Each setter writes its backing field and calls
 * OnPropertyChanged only on a real change. SpotCheck holds these entries in a
 * SpotCheckEmployeeCollection. There is no XmlRoot, so as a root its element name follows the
 * class name.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, DataContract]
    public class SpotCheckEmployee : BaseBusinessEntity 
    {
        private int _spotCheckCatchesEmployeeID;
        /// <summary>
        /// Shares its name with SpotCheck.SpotCheckCatchesID, but nothing here checks that the two
        /// values agree.
        /// </summary>
        private int _spotCheckCatchesID;
        private int _employeeResponsibleID;
        /// <summary>
        /// Starts as string.Empty rather than null, so a new instance serializes an empty
        /// attribute, and assigning string.Empty raises no notification.
        /// </summary>
        private string _ascEmployeeResponsibleName = string.Empty;
        private bool _coachable;


        


        [DataMember, XmlAttribute()]
        public int SpotCheckCatchesEmployeeID
        {
            get { return _spotCheckCatchesEmployeeID; }
            set
            {
                if (_spotCheckCatchesEmployeeID != value)
                {
                    _spotCheckCatchesEmployeeID = value;
                    OnPropertyChanged("SpotCheckCatchesEmployeeID");
                }
            }
        }
        [DataMember, XmlAttribute()]
        public int SpotCheckCatchesID
        {
            get { return _spotCheckCatchesID; }
            set
            {
                if (_spotCheckCatchesID != value)
                {
                    _spotCheckCatchesID = value;
                    OnPropertyChanged("SpotCheckCatchesID");
                }
            }
        }

        /// <summary>
        /// Serializers and change listeners see the public name AscEmployeeResponsibleID, not the
        /// backing field's name.
        /// </summary>
        [DataMember, XmlAttribute()]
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

        [DataMember, XmlAttribute()]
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
        /// A bool defaults to false, so on a new instance only assigning true raises a
        /// notification.
        /// </summary>
        [DataMember, XmlAttribute()]
        public bool Coachable
        {
            get { return _coachable; }
            set
            {
                if (_coachable != value)
                {
                    _coachable = value;
                    OnPropertyChanged("Coachable");
                }
            }
        }
    }
}
