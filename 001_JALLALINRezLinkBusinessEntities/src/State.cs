/*
 * Describes a state by ID, name, abbreviation and owning country ID. It can be serialized by
 * DataContractSerializer, and by XmlSerializer under root element State with every scalar written
 * as an XML attribute. Each setter stores the value and calls OnPropertyChanged only when the
 * value actually changes.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// State entity class
    /// </summary>
    [DataContract()]
    [XmlRoot("State")]
    public class State : BaseBusinessEntity
    {
        private int _stateID;
        private string _stateName;
        private string _stateAbbreviation;
        /// <summary>
        /// A plain integer; nothing here checks that it refers to an existing country.
        /// </summary>
        private int _countryID;

        [DataMember, XmlAttribute]
        public int StateID
        {
            get { return _stateID; }
            set
            {
                // New instances start at 0, so assigning 0 first is silent.
                if (_stateID != value)
                {
                    _stateID = value;
                    OnPropertyChanged("StateID");
                }
            }
        }
        [DataMember, XmlAttribute]
        public string StateName
        {
            get { return _stateName; }
            set
            {
                if (_stateName != value)
                {
                    _stateName = value;
                    OnPropertyChanged("StateName");
                }
            }
        }
        /// <summary>
        /// No length or case rule is applied; any string, including null, is stored.
        /// </summary>
        [DataMember, XmlAttribute]
        public string StateAbbreviation
        {
            get { return _stateAbbreviation; }
            set
            {
                if (_stateAbbreviation != value)
                {
                    _stateAbbreviation = value;
                    OnPropertyChanged("StateAbbreviation");
                }
            }
        }
        [DataMember, XmlAttribute]
        public int CountryID
        {
            get { return _countryID; }
            set
            {
                if (_countryID != value)
                {
                    _countryID = value;
                    OnPropertyChanged("CountryID");
                }
            }
        }
    }


   
}
