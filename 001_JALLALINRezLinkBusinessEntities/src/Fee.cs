/*
 * Describes one fee charged on a reservation to an associate, with its type, a base, a rate and an
 * amount, plus a collection type that serializes many fees to XML. Each setter stores a value only
 * when it differs from the backing field, then calls OnPropertyChanged from BaseBusinessEntity
 * with the property name. Nothing in this class computes Amount from Base and Rate; each of the
 * three is set on its own.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [XmlRoot(ElementName = "Fee")]
    [Serializable]
    [DataContract]
    public class Fee : BaseBusinessEntity
    {
        #region Declarations
        /// <summary>
        /// Numeric fields start at 0 and the two strings at null. A fresh Fee therefore serializes
        /// with zero identifiers and omits the FeeType and AssociateName attributes.
        /// </summary>
        private int _feeID = 0;
        private int _reservationID = 0;
        private int _associateID = 0;
        private int _associateRelationshipID = 0;
        private string _feeType;
        /// <summary>
        /// Decimal keeps base-ten values exactly, so an amount such as 12.35 survives storage and
        /// comparison without binary rounding.
        /// </summary>
        private decimal _base = 0;
        private decimal _rate = 0;
        private decimal _amount = 0;
        private int _associateNumber = 0;
        private string _associateName;
        #endregion

        #region Properties
        [XmlAttribute()]
        [DataMember]
        public int FeeID
        {
            set
            {
                if (_feeID != value)
                {
                    _feeID = value;
                    this.OnPropertyChanged("FeeID");
                }
            }
            get
            {
                return _feeID;
            }
        }

        [XmlAttribute()]
        [DataMember]
        public int ReservationID
        {
            set
            {
                if (_reservationID != value)
                {
                    _reservationID = value;
                    this.OnPropertyChanged("ReservationID");
                }
            }
            get
            {
                return _reservationID;
            }
        }

         [XmlAttribute()]
        [DataMember]
        public int AssociateID
        {
            set
            {
                if (_associateID != value)
                {
                    _associateID = value;
                    this.OnPropertyChanged("AssociateID");
                }
            }
            get
            {
                return _associateID;
            }
        }

         [XmlAttribute()]
        [DataMember]
        public int AssociateRelationshipID
        {
            set
            {
                if (_associateRelationshipID != value)
                {
                    _associateRelationshipID = value;
                    this.OnPropertyChanged("AssociateRelationshipID");
                }
            }
            get
            {
                return _associateRelationshipID;
            }
        }

        [XmlAttribute()]
        [DataMember]
        public string FeeType
        {
            set
            {
                if (_feeType != value)
                {
                    _feeType = value;
                    this.OnPropertyChanged("FeeType");
                }
            }
            get
            {
                return _feeType;
            }
        }

        /// <summary>
        /// Decimal != compares numeric value, not scale. Setting 10.0 over a stored 10.00 is
        /// treated as no change, so the stored value keeps its scale of 10.00 and no notification
        /// is raised.
        /// </summary>
        [XmlAttribute()]
        [DataMember]
        public decimal Base
        {
            set
            {
                if (_base != value)
                {
                    _base = value;
                    this.OnPropertyChanged("Base");
                }
            }
            get
            {
                return _base;
            }
        }

        [XmlAttribute()]
        [DataMember]
        public decimal Rate
        {
            set
            {
                if (_rate != value)
                {
                    _rate = value;
                    this.OnPropertyChanged("Rate");
                }
            }
            get
            {
                return _rate;
            }
        }

         [XmlAttribute()]
        [DataMember]
        public decimal Amount
        {
            set
            {
                if (_amount != value)
                {
                    _amount = value;
                    this.OnPropertyChanged("Amount");
                }
            }
            get
            {
                return _amount;
            }
        }


         [XmlAttribute()]
        [DataMember]
        public int AssociateNumber
        {
            set
            {
                if (_associateNumber != value)
                {
                    _associateNumber = value;
                    this.OnPropertyChanged("AssociateNumber");
                }
            }
            get
            {
                return _associateNumber;
            }
        }

        [XmlAttribute()]
        [DataMember]
        public string AssociateName
        {
            set
            {
                if (_associateName != value)
                {
                    _associateName = value;
                    this.OnPropertyChanged("AssociateName");
                }
            }
            get
            {
                return _associateName;
            }
        }
        #endregion
    }

    /// <summary>
    /// The root element is named FeeCollection, and it holds one Fee child per item in insertion
    /// order.
    /// </summary>
    [XmlRoot("FeeCollection")]
    [Serializable()]
    [CollectionDataContract]
    public class FeeCollection : Collection<Fee>
    {
        /// <summary>
        /// Returns the XML text built by XmlSerializerDeserializer.GetSerializedXmlString for the
        /// whole list.
        /// </summary>
        public String ToXmlString()
        {
            StringBuilder xml = XmlSerializerDeserializer.GetSerializedXmlString(this);
            return xml.ToString();
        }

    }
}
