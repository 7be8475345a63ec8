/*
 * Bundles two collections, meeting manifest reservations and meetings or events, into one
 * change-notifying entity for DataContractSerializer and XmlSerializer. Both start null until
 * assigned.
 */
using JALLALIN.RezLink.Serialization;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable()]
    [DataContract()]
    [XmlRoot(ElementName = nameof(MeetingAndEventManifestInfo))]
    public class MeetingAndEventManifestInfo : BaseBusinessEntity
    {
        private MeetingManifestReservationCollection _meetingManifestReservationCollection;
        private MeetingAndEventCollection _meetingAndEventCollection;

        /// <summary>
        /// Collections cannot be XML attributes, so this one is written as a nested element holding
        /// one element per item.
        /// </summary>
        [DataMember()]
        [XmlArrayItem()]
        public MeetingManifestReservationCollection MeetingManifestReservationCollection 
        {
            get
            {
                return _meetingManifestReservationCollection;
            }

            set
            {
                // != on a collection compares references, so assigning a different instance with
                // the same items still notifies. Adding or removing items in the current
                // collection does not go through this setter and raises nothing here.
                if (_meetingManifestReservationCollection != value)
                {
                    _meetingManifestReservationCollection = value;

                    OnPropertyChanged("MeetingManifestReservationCollection");
                }
            }
        }

        [DataMember()]
        [XmlArrayItem()]
        public MeetingAndEventCollection MeetingAndEventCollection 
        {
            get
            {
                return _meetingAndEventCollection;
            }

            set
            {
                if (_meetingAndEventCollection != value)
                {
                    // Same reference-based change check as the reservation collection. Assigning
                    // null after a collection is a change and notifies.
                    _meetingAndEventCollection = value;

                    OnPropertyChanged("MeetingAndEventCollection");
                }
            }
        }
    } // End of Class definition
} // End of namespace 
