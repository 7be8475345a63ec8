/*
 * Represents a reservation security group as an integer ID and a name, both written as XML
 * attributes and data members. Each setter raises the base class's change notification only when
 * the new value differs from the stored one.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// ReservationSecurityGroup class.
    /// </summary>
    [System.Serializable]
    [DataContract]
    [XmlRootAttribute("ReservationSecurityGroup")]
    public class ReservationSecurityGroup : BaseBusinessEntity
    {
        private int _reservationSecurityGroupID;

        [DataMember]
        [XmlAttribute]
        public int ReservationSecurityGroupID
        {
            get { return _reservationSecurityGroupID; }
            set
            {
                // Comparing first means assigning the same ID again fires no change notification.
                if (_reservationSecurityGroupID != value)
                {
                    _reservationSecurityGroupID = value;
                    OnPropertyChanged(nameof(ReservationSecurityGroupID));
                }
            }
        }

        /// <summary>
        /// The name starts as an empty string rather than null. In XML it is written under the
        /// attribute name ReservationSecurityGroup instead of the property name.
        /// </summary>
        private string _reservationSecurityGroupName = string.Empty;
        [DataMember]
        [XmlAttribute(AttributeName = "ReservationSecurityGroup")]
        public string ReservationSecurityGroupName
        {
            get { return _reservationSecurityGroupName; }
            set
            {
                // String inequality here is an ordinal value comparison, so a change in letter
                // case alone counts as a change and notifies.
                if (_reservationSecurityGroupName != value)
                {
                    _reservationSecurityGroupName = value;
                    OnPropertyChanged(nameof(ReservationSecurityGroupName));
                }
            }
        }
    }
}
