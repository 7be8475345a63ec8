/*
 * Holds one record of three integer IDs and two strings as a change-notifying entity. Each setter
 * stores a new value and calls the inherited OnPropertyChanged only when it differs from the
 * stored one, so listeners hear about real changes only. The XmlAttribute and DataMember markings
 * let the same properties be written by XmlSerializer as attributes of a MaintUpdateReservation
 * element, and by DataContractSerializer. MaintUpdateReservationCollection groups these records
 * and passes itself to XmlSerializerDeserializer to produce XML text.
 */
using JALLALIN.RezLink.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable()]
    [DataContract()]
    [XmlRoot(ElementName = nameof(MaintUpdateReservation))]
    public class MaintUpdateReservation : BaseBusinessEntity
    {
        [DataMember()]
        [XmlAttribute()]
        public int MaintUpdateID
        {
            get { return _maintUpdateID; }
            set
            {
                // Assigning the ID it already holds does nothing, so repeated loads of the same
                // value raise no notification.
                if (_maintUpdateID != value)
                {
                    _maintUpdateID = value;
                    OnPropertyChanged(nameof(MaintUpdateID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public int ReservationID
        {
            get { return _reservationID; }
            set
            {
                if (_reservationID != value)
                {
                    _reservationID = value;
                    OnPropertyChanged(nameof(ReservationID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string UpdatedType
        {
            get { return _updatedType; }
            set
            {
                // String != compares values ordinally, so assigning an equal string is silent, but
                // assigning null over the initial empty string counts as a change and notifies.
                if (_updatedType != value)
                {
                    _updatedType = value;
                    OnPropertyChanged(nameof(UpdatedType));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public int UpdatedID
        {
            get { return _updatedID; }
            set
            {
                if (_updatedID != value)
                {
                    _updatedID = value;
                    OnPropertyChanged(nameof(UpdatedID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string ErrorDescription
        {
            get { return _errorDescription; }
            set
            {
                if (_errorDescription != value)
                {
                    _errorDescription = value;
                    OnPropertyChanged(nameof(ErrorDescription));
                }
            }
        }


        #region " Private members "


        /// <summary>
        /// Starts as an empty string rather than null, so XmlSerializer writes an empty UpdatedType
        /// attribute instead of leaving the attribute out until a value is set.
        /// </summary>
        private string _updatedType = string.Empty;

        private int _maintUpdateID;
        private int _reservationID;
        private int _updatedID;
        public string _errorDescription = string.Empty;
        #endregion



    } // End of Class definition


    #region " Collection Class "


    [Serializable()]
    [CollectionDataContract()]
    [XmlRoot(ElementName = nameof(MaintUpdateReservationCollection))]
    public class MaintUpdateReservationCollection : Collection<MaintUpdateReservation>
    {
        /// <summary>
        /// Serializes the whole collection in one call. Collection&lt;T&gt; accepts null and
        /// duplicate items, and those reach the serializer as they are.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    } //  End of Collection class 

    #endregion

} // End of namespace 
