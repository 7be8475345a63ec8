/*
 * Describes a work-queue group as an ID and a name. Each setter calls OnPropertyChanged only when
 * its value changes, and the name starts empty while the ID starts at 0.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "WorkQueueGroup")]
    public class WorkQueueGroup : BaseBusinessEntity
    {
        public WorkQueueGroup()
        {
        }

        #region Private variables

        private int _workQueueGroupID;
        private string _workQueueGroupName = string.Empty;

        #endregion
        #region Public Properties

        [DataMember]
        [XmlAttribute]
        public int WorkQueueGroupID
        {
            get { return _workQueueGroupID; }
            set
            {
                if (_workQueueGroupID != value)
                {
                    _workQueueGroupID = value;
                    OnPropertyChanged("WorkQueueGroupID");
                }
            }
        }

        /// <summary>
        /// The two serializers use different names for this value. XmlSerializer writes it as the
        /// attribute "WorkQueueGroup", while the data contract keeps the member name
        /// "WorkQueueGroupName", so consumers of each format must use the matching name.
        /// </summary>
        [DataMember]
        [XmlAttribute(AttributeName = "WorkQueueGroup")]
        public string WorkQueueGroupName
        {
            get { return _workQueueGroupName; }
            set
            {
                if (_workQueueGroupName != value)
                {
                    _workQueueGroupName = value;
                    OnPropertyChanged("WorkQueueGroupName");
                }
            }
        }



        #endregion
    }
}
