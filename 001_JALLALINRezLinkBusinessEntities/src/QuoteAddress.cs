/*
 * Holds an address and its numeric ID as a bindable entity whose properties are written as XML
 * attributes.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [XmlRoot(ElementName = "QuoteAddress")]
    [Serializable]
    public class QuoteAddress : BaseBusinessEntity

    {
        private int _addressID;
        private string _address;

        [DataMember]
        [XmlAttribute]
        public int AddressID
        {
            get { return _addressID; }
            set
            {
                // A change event is raised only when the new ID differs, so assigning the current
                // value raises nothing.
                if (_addressID != value)
                {
                    _addressID = value;
                    OnPropertyChanged("AddressID");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Address
        {
            get { return _address; }
            set
            {
                // String != compares text, not references, so assigning equal text raises no
                // Address change event.
                if (_address != value)
                {
                    _address = value;
                    OnPropertyChanged("Address");
                }
            }
        }
    }
}
