/*
 * Defines a device location record, made up of an ID, a device identifier, a phone number and a
 * latitude/longitude pair. It also defines a wrapper that places one such record under a
 * MobileDeviceTrackingdetails root so it can be turned into an XML string. The wrapper's
 * constructor creates an empty record, so Mobile is non-null for any instance built with new or by
 * the XML serializer. Both classes raise the inherited OnPropertyChanged only when a setter
 * receives a different value.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot("MobileDeviceTrackingdetails")]
    public class MobileDeviceTrackings : BaseBusinessEntity
    {
        public MobileDeviceTrackings()
        {
            // A data-contract deserializer does not call this constructor, so if its input has no
            // Mobile member the property stays null.
            this.Mobile = new MobileDeviceTracking();
        }
        private MobileDeviceTracking _mobile;
        /// <summary>
        /// The record is written as a child element named MobileDeviceTracking, and its own members
        /// become attributes on that element.
        /// </summary>
        [DataMember]
        [XmlElement("MobileDeviceTracking")]
        public MobileDeviceTracking Mobile
        {
            get { return _mobile; }
            set
            {
                if (!ReferenceEquals(_mobile, value))
                {
                    _mobile = value;
                    this.OnPropertyChanged("Mobile");
                }
            }
        }
        /// <summary>
        /// Serializes this wrapper rather than the record alone, so the output root is
        /// MobileDeviceTrackingdetails, the same root name that MobileDeviceTrackingCollection
        /// uses.
        /// </summary>
        public String ToXmlString()
        {

            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
    [Serializable]
    [DataContract]
    public class MobileDeviceTracking : BaseBusinessEntity
    {
        #region Private Members
        private int _mobileDeviceTrackingID = 0;
        private string _mEID;
        private string _cellPhoneNumber;
        private Double _latitude = 0.0;
        private Double _longitude = 0.0;
        #endregion
        #region Primary Properties
        [XmlAttribute]
        [DataMember]
        public Int32 MobileDeviceTrackingID
        {
            get { return _mobileDeviceTrackingID; }
            set
            {
                if (_mobileDeviceTrackingID != value)
                {
                    _mobileDeviceTrackingID = value;
                    this.OnPropertyChanged("MobileDeviceTrackingID");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public String MEID
        {
            get { return _mEID; }
            set
            {
                if (_mEID != value)
                {
                    _mEID = value;
                    this.OnPropertyChanged("MEID");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public String CellPhoneNumber
        {
            get { return _cellPhoneNumber; }
            set
            {
                if (_cellPhoneNumber != value)
                {
                    _cellPhoneNumber = value;
                    this.OnPropertyChanged("CellPhoneNumber");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public Double Latitude
        {
            get { return _latitude; }
            set
            {
                // Double inequality is true for NaN against NaN, so assigning NaN always raises a
                // notification. In contrast, 0.0 and -0.0 compare equal and count as no change.
                if (_latitude != value)
                {
                    _latitude = value;
                    this.OnPropertyChanged("Latitude");
                }
            }
        }

        [XmlAttribute]
        [DataMember]
        public Double Longitude
        {
            get { return _longitude; }
            set
            {
                if (_longitude != value)
                {
                    _longitude = value;
                    this.OnPropertyChanged("Longitude");
                }
            }
        }
        #endregion

    }
}
