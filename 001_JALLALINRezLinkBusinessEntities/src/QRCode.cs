/*
 * Holds one QR code's numeric ID, its text value and an active flag, each written as an XML
 * attribute on a QRCode element with no namespace. Each setter stores the value and notifies
 * through the inherited OnPropertyChanged only when the new value differs from the current one, so
 * assigning the same value twice raises a single notification.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "QRCode", Namespace = "")]
    public class QRCode : BaseBusinessEntity
    {
        #region Variables & Properties

        private int _qrCodeID;
        [DataMember]
        [XmlAttribute]
        public int QRCodeID
        {
            get { return _qrCodeID; }
            set
            {
                if (_qrCodeID != value)
                {
                    _qrCodeID = value;
                    OnPropertyChanged("QRCodeID");
                }
            }
        }

        private string _qrCodeValue;
        [DataMember]
        [XmlAttribute]
        public string QRCodeValue
        {
            get { return _qrCodeValue; }
            set
            {
                if (_qrCodeValue != value)
                {
                    _qrCodeValue = value;
                    OnPropertyChanged("QRCodeValue");
                }
            }
        }
        #endregion

        /// <summary>
        /// ActiveFlag defaults to false, so a new object, or an object read from XML without the
        /// attribute, counts as inactive; notifications use the name ActiveFlag, not the backing
        /// field's name.
        /// </summary>
        private bool _activFlag;
        [DataMember]
        [XmlAttribute]
        public bool ActiveFlag
        {
            get { return _activFlag; }
            set
            {
                if (_activFlag != value)
                {
                    _activFlag = value;
                    OnPropertyChanged("ActiveFlag");
                }
            }
        }
    }
}
