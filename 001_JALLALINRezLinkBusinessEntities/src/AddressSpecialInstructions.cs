/*
 * Holds free-text special instructions keyed by an address-book ID and a PaxID, along with an
 * active flag, and wraps a list of them in a collection that can be turned into XML text. Each
 * setter stores the new value and calls OnPropertyChanged with the property name only when the
 * value actually changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.PropertyChangedInterface;
using JALLALIN.RezLink.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [XmlRoot]
    [DataContract]
    public class AddressSpecialInstructions : BaseBusinessEntity
    {
        /// <summary>
        /// AddressBookID and PaxID are plain ints that default to 0. Nothing here checks that they
        /// refer to existing records.
        /// </summary>
        private int _addressBookID;
        private int _paxID;
        private string _specialInstructions;

        [XmlAttribute]
        [DataMember]
        public int AddressBookID
        {
            get { return _addressBookID; }
            set
            {
                if (_addressBookID != value)
                {
                    _addressBookID = value;
                    OnPropertyChanged("AddressBookID");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public int PaxID
        {
            get { return _paxID; }
            set
            {
                if (_paxID != value)
                {
                    _paxID = value;
                    OnPropertyChanged("PaxID");
                }
            }
        }
        [XmlAttribute]
        [DataMember]
        public string SpecialInstructions
        {
            get { return _specialInstructions; }
            set
            {
                if (_specialInstructions != value)
                {
                    _specialInstructions = value;
                    OnPropertyChanged("SpecialInstructions");
                }
            }
        }

        /// <summary>
        /// Because _activeFlag starts true, setting ActiveFlag to true on a new object is no change
        /// and sends no notification.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool ActiveFlag
        {
            get { return _activeFlag; }
            set
            {
                if (_activeFlag != value)
                {
                    _activeFlag = value;
                    OnPropertyChanged("ActiveFlag");
                }
            }
        }

        /// <summary>
        /// This initializer runs only when a constructor runs, as with new or XmlSerializer. A
        /// data-contract serializer builds objects without running field initializers, so a payload
        /// that lacks ActiveFlag leaves the flag false.
        /// </summary>
        private bool _activeFlag = true;
    }

    [Serializable]
    [CollectionDataContract]
    [XmlRoot(Namespace = "", ElementName = "AddressSpecialInstructionsCollection")]
    public class AddressSpecialInstructionsCollection : Collection<AddressSpecialInstructions>
    {
        /// <summary>
        /// This makes the same helper call as the other collections. The root element is named
        /// AddressSpecialInstructionsCollection.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
