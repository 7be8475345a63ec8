/*
 * Describes one work-queue action type: a numeric ID, an action name, an assignee and the name of
 * a screen. Each setter stores a value and calls OnPropertyChanged only when the value actually
 * changes.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Unlike WorkQueue, this class has no [Serializable], so it supports only XML and
    /// data-contract serialization.
    /// </summary>
    [DataContract]
    [XmlRoot(ElementName = "WorkQueueActionType")]
    public class WorkQueueActionType : BaseBusinessEntity
    {
        #region Private variables

        /// <summary>
        /// All three strings start empty, so a new instance writes all four attributes, with the ID
        /// written as 0.
        /// </summary>
        private int _workQueueActionTypeID;
        private string _actionType = string.Empty;
        private string _assignedTo = string.Empty;
        private string _screenToBeOpened = string.Empty;

        #endregion
        #region Public Properties

        [DataMember]
        [XmlAttribute]
        public int WorkQueueActionTypeID
        {
            get { return _workQueueActionTypeID; }
            set
            {
                if (_workQueueActionTypeID != value)
                {
                    _workQueueActionTypeID = value;
                    OnPropertyChanged("WorkQueueActionTypeID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string ActionType
        {
            get { return _actionType; }
            set
            {
                if (_actionType != value)
                {
                    _actionType = value;
                    OnPropertyChanged("ActionType");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string AssignedTo
        {
            get { return _assignedTo; }
            set
            {
                if (_assignedTo != value)
                {
                    _assignedTo = value;
                    OnPropertyChanged("AssignedTo");
                }
            }
        }

        /// <summary>
        /// The screen name is stored as plain text, with no lookup or check against any list of
        /// screens.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ScreenToBeOpened
        {
            get { return _screenToBeOpened; }
            set
            {
                if (_screenToBeOpened != value)
                {
                    _screenToBeOpened = value;
                    OnPropertyChanged("ScreenToBeOpened");
                }
            }
        }




        #endregion
    }
}
