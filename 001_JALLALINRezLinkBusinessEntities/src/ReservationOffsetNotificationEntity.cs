/*
 * Holds the settings for one notification tied to a reservation: which document, for which entity,
 * how and where to deliver it, an hours offset and whether sending is enabled, plus a collection
 * that serializes itself to XML. As in the interested-party entity, each setter writes its field
 * and calls OnPropertyChanged from BaseBusinessEntity only when the new value differs from the
 * stored one. Every property is exposed both as a data member and as an XML attribute.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The class adds no validation; any value, including negative hours or null strings, is stored
    /// as given.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "ReservationOffsetNotification")]
    [DataContract]
    public class ReservationOffsetNotification : BaseBusinessEntity
    {
        #region Private Members
        int _reservationID;
        /// <summary>
        /// DocumentType, DeliveryMethod and DeliveryAddress start as empty strings while EntityType
        /// and DetailValue start null; XmlSerializer leaves out a null attribute but writes an
        /// empty one, so a new instance emits the first three attributes and not the other two.
        /// </summary>
        string _documentType = string.Empty;
        int _entityID;
        string _entityType;
        string _deliveryMethod = string.Empty;
        string _deliveryAddress = string.Empty;
        string _detailValue;
        /// <summary>
        /// No range is enforced on the offset: negative, zero and large hour counts are all
        /// accepted.
        /// </summary>
        int _offSetHours;
        /// <summary>
        /// Defaults to false until SendNotifications is set to true.
        /// </summary>
        bool _sendNotifications;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the ReservationID.
        /// </summary>
        /// <value>The ReservationID.</value>
        [DataMember]
        [XmlAttribute]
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

        /// <summary>
        /// Gets or sets the DocumentType.
        /// </summary>
        /// <value>The DocumentType.</value>
        [DataMember]
        [XmlAttribute]
        public string DocumentType
        {
            get { return _documentType; }
            set
            {
                // On a new instance, assigning an empty string equals the initial value and raises
                // nothing, but assigning null counts as a change and raises DocumentType.
                if (_documentType != value)
                {
                    _documentType = value;
                    OnPropertyChanged("DocumentType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the EntityID.
        /// </summary>
        /// <value>The EntityID.</value>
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
        /// Gets or sets the EntityType.
        /// </summary>
        /// <value>The EntityType.</value>
        [DataMember]
        [XmlAttribute]
        public string EntityType
        {
            get { return _entityType; }
            set
            {
                if (_entityType != value)
                {
                    _entityType = value;
                    OnPropertyChanged("EntityType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the DeliveryMethod.
        /// </summary>
        /// <value>The DeliveryMethod.</value>
        [DataMember]
        [XmlAttribute]
        public string DeliveryMethod
        {
            get { return _deliveryMethod; }
            set
            {
                if (_deliveryMethod != value)
                {
                    _deliveryMethod = value;
                    OnPropertyChanged("DeliveryMethod");
                }
            }
        }

        /// <summary>
        /// Gets or sets the DeliveryAddress.
        /// </summary>
        /// <value>The DeliveryAddress.</value>
        [DataMember]
        [XmlAttribute]
        public string DeliveryAddress
        {
            get { return _deliveryAddress; }
            set
            {
                if (_deliveryAddress != value)
                {
                    _deliveryAddress = value;
                    OnPropertyChanged("DeliveryAddress");
                }
            }
        }

        /// <summary>
        /// Gets or sets the DetailValue.
        /// </summary>
        /// <value>The DetailValue.</value>
        [DataMember]
        [XmlAttribute]
        public string DetailValue
        {
            get { return _detailValue; }
            set
            {
                if (_detailValue != value)
                {
                    _detailValue = value;
                    OnPropertyChanged("DetailValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the OffSetHours.
        /// </summary>
        /// <value>The OffSetHours.</value>
        [DataMember]
        [XmlAttribute]
        public int OffSetHours
        {
            get { return _offSetHours; }
            set
            {
                // With OffSetHours at 24, assigning 24 again raises nothing; assigning -24 stores
                // it and raises OffSetHours, since the sign is not checked.
                if (_offSetHours != value)
                {
                    _offSetHours = value;
                    OnPropertyChanged("OffSetHours");
                }
            }
        }

        /// <summary>
        /// Gets or sets the SendNotifications.
        /// </summary>
        /// <value>The SendNotifications.</value>
        [DataMember]
        [XmlAttribute]
        public bool SendNotifications
        {
            get { return _sendNotifications; }
            set
            {
                if (_sendNotifications != value)
                {
                    _sendNotifications = value;
                    OnPropertyChanged("SendNotifications");
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Collection of Reservation Offset Notification class
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "ReservationOffsetNotificationCollection")]
    [CollectionDataContract]
    public class ReservationOffsetNotificationCollection : System.Collections.ObjectModel.Collection<ReservationOffsetNotification>
    {
        /// <summary>
        /// Method to Convert ReservationOffsetNotificationCollection Object to XML String
        /// </summary>
        public string ToXmlString()
        {
            // The helper receives the collection itself and returns a StringBuilder that is
            // converted to the result; items go in unchanged, including any nulls or duplicates,
            // which Collection<T> permits.
            StringBuilder sb = XmlSerializerDeserializer.GetSerializedXmlString(this);
            return sb.ToString();
        }
    }

}
