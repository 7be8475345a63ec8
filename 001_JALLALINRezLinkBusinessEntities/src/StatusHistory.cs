/*
 * Records one status value with who set it and when, for data-contract and XML serialization under
 * root element StatusHistory. Each setter stores the value and calls OnPropertyChanged only when
 * the value changes.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, DataContract]
    [XmlRoot("StatusHistory")]
    public class StatusHistory : BaseBusinessEntity
    {
        #region Member Variables
        private string _status;
        private string _createdBy;
        /// <summary>
        /// A real DateTime, unlike SpotCheck's text date. An unset value is DateTime.MinValue,
        /// which is still written out.
        /// </summary>
        private DateTime _createdDate;
        #endregion
        #region Properties
        [DataMember, XmlAttribute()]
        public string Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }

        }
        [DataMember, XmlAttribute()]
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (_createdBy != value)
                {
                    _createdBy = value;
                    OnPropertyChanged("CreatedBy");
                }
            }

        }
        [DataMember, XmlAttribute()]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // DateTime equality compares ticks only, so two values that differ only in Kind
                // count as equal and raise no notification.
                if (_createdDate != value)
                {
                    _createdDate = value;
                    OnPropertyChanged("CreatedDate");
                }
            }
        }
        #endregion

    }
}
