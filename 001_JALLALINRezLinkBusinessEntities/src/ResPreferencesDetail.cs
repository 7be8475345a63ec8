/*
 * Holds one detail record of a preference: a code and value pair tied to its parent through
 * PreferencesID. It uses the same change-guarded setters as ResPreferences, where each setter
 * stores a value and calls OnPropertyChanged with its own name only when the value differs. Every
 * member serializes both as an XML attribute and as a data contract member.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [DataContract]
    [Serializable]
    [XmlRoot]
    public class ResPreferencesDetail : BaseBusinessEntity
    {
        #region Changeable Properties

        private int _preferencesDetailID;
        [DataMember]
        [XmlAttribute]
        public int PreferencesDetailID
        {
            get { return _preferencesDetailID; }
            set
            {
                if (_preferencesDetailID != value)
                {
                    _preferencesDetailID = value;
                    OnPropertyChanged("PreferencesDetailID");
                }
            }
        }

        /// <summary>
        /// PreferencesID is the link to the owning preference. The setter checks neither existence
        /// nor a match, so 0 or any other int is accepted.
        /// </summary>
        private int _preferencesID;
        [DataMember]
        [XmlAttribute]
        public int PreferencesID
        {
            get { return _preferencesID; }
            set
            {
                if (_preferencesID != value)
                {
                    _preferencesID = value;
                    OnPropertyChanged("PreferencesID");
                }
            }
        }

        private string _detailCode;
        [DataMember]
        [XmlAttribute]
        public string DetailCode
        {
            get { return _detailCode; }
            set
            {
                if (_detailCode != value)
                {
                    _detailCode = value;
                    OnPropertyChanged("DetailCode");
                }
            }
        }

        private string _detailValue;
        [DataMember]
        [XmlAttribute]
        public string DetailValue
        {
            get { return _detailValue; }
            set
            {
                // Strings compare by content, so re-setting an equal value raises nothing, while
                // switching between null and an empty string does notify.
                if (_detailValue != value)
                {
                    _detailValue = value;
                    OnPropertyChanged("DetailValue");
                }
            }
        }

        private bool _activeFlag;
        [DataMember]
        [XmlAttribute]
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

        #endregion
    }
}
