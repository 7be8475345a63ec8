/*
 * Holds one notification type and its count, and writes both as XML attributes. Each setter stores
 * the value and calls the inherited OnPropertyChanged only when the value actually changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName="PushNotification")]
    public class PushNotification : BaseBusinessEntity
    {
        #region Variables & Properties
        private string _notificationType;
        [DataMember]
        [XmlAttribute]
        public string NotificationType
        {
            get { return _notificationType; }
            set
            {
                // Equal values are skipped, so repeated assignments send no notifications; string
                // comparison is ordinal, so null and an empty string count as different.
                if (_notificationType != value)
                {
                    _notificationType = value;
                    OnPropertyChanged("NotificationType");
                }
            }
        }

        /// <summary>
        /// A short limits the count to -32768 through 32767, and nothing here rejects a negative
        /// count.
        /// </summary>
        private short _notificationCount;
        [DataMember]
        [XmlAttribute]
        public short NotificationCount
        {
            get { return _notificationCount; }
            set
            {
                if (_notificationCount != value)
                {
                    _notificationCount = value;
                    OnPropertyChanged("NotificationCount");
                }
            }
        }
        #endregion
    }
}
