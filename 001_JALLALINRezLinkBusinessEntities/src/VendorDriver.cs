/*
 * Represents a driver linked to a vendor, with row, associate and associate-relationship IDs plus
 * name, cell phone, email and cell carrier. A collection type can render a list of drivers as an
 * XML string. Each setter compares the new value with its backing field; only when they differ
 * does it store the value and call OnPropertyChanged from BaseBusinessEntity with that property's
 * name. All members are data members and XML attributes.
 */
namespace JALLALIN.RezLink.BusinessEntities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using JALLALIN.RezLink.Serialization;
    using System.ServiceModel;

    using Newtonsoft.Json;

    [DataContract]
    [XmlRoot]
    [Serializable]
    public class VendorDriver : BaseBusinessEntity
    {
        #region PrivateMembers

        /// <summary>
        /// IDs start at 0 and strings at null. A driver whose IDs were never assigned therefore
        /// reports 0, which looks the same as an ID explicitly set to zero.
        /// </summary>
        private int _rowID = 0;
        private int _associateID = 0;
        private int _associateRelationshipID = 0;
        private string _firstName = null;
        private string _lastName = null;
        private string _cellPhone = null;
        private string _email = null;
        /// <summary>
        /// XmlSerializer leaves out null strings written as attributes, so a driver with no email
        /// or carrier produces no attribute for them.
        /// </summary>
        private string _cellPhoneProvider = null;

        #endregion


        #region PublicMembers

        [DataMember]
        [XmlAttribute]
        public int RowID
        {
            get { return _rowID; }

            set
            {
                // Assigning 0 to a new driver leaves the field at 0 and makes no OnPropertyChanged
                // call. Assigning 5 stores 5 and makes one call with the name RowID.
                if (_rowID != value)
                {
                    _rowID = value;
                    OnPropertyChanged("RowID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int AssociateID
        {
            get { return _associateID; }

            set
            {
                if (_associateID != value)
                {
                    _associateID = value;
                    OnPropertyChanged("AssociateID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public int AssociateRelationshipID
        {
            get { return _associateRelationshipID; }

            set
            {
                if (_associateRelationshipID != value)
                {
                    _associateRelationshipID = value;
                    OnPropertyChanged("AssociateRelationshipID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string FirstName
        {
            get { return _firstName; }

            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string LastName
        {
            get { return _lastName; }

            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string CellPhone
        {
            get { return _cellPhone; }

            set
            {
                // Setting the cell phone does not touch CellPhoneProvider; the two are stored and
                // reported independently.
                if (_cellPhone != value)
                {
                    _cellPhone = value;
                    OnPropertyChanged("CellPhone");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Email
        {
            get { return _email; }

            set
            {
                if (_email != value)
                {
                    _email = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string CellPhoneProvider
        {
            get { return _cellPhoneProvider; }

            set
            {
                if (_cellPhoneProvider != value)
                {
                    _cellPhoneProvider = value;
                    OnPropertyChanged("CellPhoneProvider");
                }
            }
        }

        #endregion


    }

    /// <summary>
    /// Collection class for Vendor Driver
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    public class VendorDriverCollection : Collection<VendorDriver>
    {        

        /// <summary>
        /// Method to convert VendorDriverCollection to Xml String
        /// </summary>
        /// <returns>VendorDriverCollection as Xml String</returns>
        public string ToXmlString()
        {
            // This uses the same serialization helper as the document type collection. This class
            // has no XmlRoot attribute, so the root element name is left to that helper's
            // defaults.
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }


    }
}
