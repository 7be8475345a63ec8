/*
 * Holds one work-queue entry: an integer id, the id and type of the entity it refers to, an action
 * type, a status, notes, and scheduled and original action times kept as strings. Each setter
 * stores the value and calls the inherited OnPropertyChanged with the property name, but only when
 * the value differs. All eight properties are serialised as XML attributes of a GMWorkqueue root
 * element.
 */
using System;
using JALLALIN.RezLink.BusinessEntities.Enums;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml.Schema;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Represents a GMWorkqueue and its properties.
    /// </summary>
    [Serializable()]
    [DataContract]
    [XmlRoot("GMWorkqueue")]
    public class GMWorkqueue : BaseBusinessEntity
    {
        #region Constructors
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor; this one does no work, so
        /// state comes from the field initialisers below.
        /// </summary>
        public GMWorkqueue() { }
        #endregion

        #region Private Variables
        /// <summary>
        /// The ids start at 0, so a first assignment of 0 raises no notification.
        /// </summary>
        int _workQID = 0;
        int _entityID = 0;
        /// <summary>
        /// Unlike Notes, ActionType and Status, the fields _entityType, _scheduledActionDateTime
        /// and _originalActionDateTime have no initialiser, so their getters return null until set.
        /// Assigning null to them first is a no-op, while assigning null to the three empty-string
        /// fields counts as a change. XmlSerializer omits a string attribute whose value is null.
        /// </summary>
        string _entityType;
        string _notes = string.Empty;
        string _actionType = string.Empty;
        string _scheduledActionDateTime;
        string _originalActionDateTime;
        string _status = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Gets/sets the WorkQID.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public int WorkQID
        {
            get { return _workQID; }
            set
            {
                // With the field at 12, setting 12 returns silently; setting 13 stores 13 and
                // notifies with "WorkQID".
                if (_workQID != value)
                {
                    _workQID = value;
                    OnPropertyChanged("WorkQID");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the EntityID.
        /// </summary>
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

        /// <summary>
        /// Gets/sets the EntityType.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string EntityType
        {
            get { return _entityType; }
            set
            {
                // While the field is still null, setting "X" stores it and notifies; setting null
                // afterwards notifies again, because null and "X" differ.
                if (_entityType != value)
                {
                    _entityType = value;
                    OnPropertyChanged("EntityType");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the ScheduledActionDateTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string ScheduledActionDateTime
        {
            get { return _scheduledActionDateTime; }
            set
            {
                // Times are plain strings compared ordinally, so "9:00" and "09:00" count as
                // different values and both trigger notifications.
                if (_scheduledActionDateTime != value)
                {
                    _scheduledActionDateTime = value;
                    OnPropertyChanged("ScheduledActionDateTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the OriginalActionDateTime.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string OriginalActionDateTime
        {
            get { return _originalActionDateTime; }
            set
            {
                // OriginalActionDateTime has its own field, and the class never copies
                // ScheduledActionDateTime into it, so keeping both values is left to the caller.
                if (_originalActionDateTime != value)
                {
                    _originalActionDateTime = value;
                    OnPropertyChanged("OriginalActionDateTime");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the Notes.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string Notes
        {
            get { return _notes; }
            set
            {
                // Notes starts as an empty string, so assigning "" first raises nothing, while
                // assigning null does raise a notification.
                if (_notes != value)
                {
                    _notes = value;
                    OnPropertyChanged("Notes");    
                }
            }
        }

        /// <summary>
        /// Gets/sets the ActionType.
        /// </summary>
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

        /// <summary>
        /// Gets/sets the Status.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public string Status
        {
            get { return _status; }
            set
            {
                // The status is compared as text and is case-sensitive, so "Open" and "open" count
                // as different values.
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");    
                }
            }
        }
        #endregion

    }
}
