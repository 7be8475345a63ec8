/*
 * Defines a discount code entity (ID, code text, percentage, description) whose setters notify
 * only on real changes. It also defines a collection of these entities that can render itself as
 * XML through XmlSerializerDeserializer.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{   
    [Serializable]
    [XmlRoot(ElementName="DiscountCode")]    
    [DataContract]
    public class DiscountCode: BaseBusinessEntity
    {
        private int _discountCodeID;
        private string _discountCodeName;
        private decimal _discountPercent;
        private string _description;
                
        [DataMember]
        [XmlAttribute]
        public int DiscountCodeID {
            get { return _discountCodeID; }
            set
            {
                if (_discountCodeID != value)
                {
                    _discountCodeID = value;
                    OnPropertyChanged("DiscountCodeID");
                }
            }
        }
        
        /// <summary>
        /// The XML attribute is named DiscountCode, while the data contract member keeps the
        /// property name DiscountCodeName, so the two formats use different names for the same
        /// value.
        /// </summary>
        [DataMember]
        [XmlAttribute(AttributeName="DiscountCode")]
        public string DiscountCodeName {
            get { return _discountCodeName; }
            set
            {
                if (_discountCodeName != value)
                {
                    _discountCodeName = value;
                    OnPropertyChanged("DiscountCodeName");
                }
            }
        }

        [DataMember]
        [XmlAttribute(AttributeName = "DiscountPercent")]
        public decimal DiscountPercent
        {
            get { return _discountPercent; }
            set
            {
                // Decimal equality ignores trailing zeros. Setting 10.0m over 10m compares equal,
                // so the stored value keeps its old scale, still prints as 10, and raises no
                // notification.
                if (_discountPercent != value)
                {
                    _discountPercent = value;
                    OnPropertyChanged("DiscountPercent");
                }
            }
        }

        [DataMember]
        [XmlAttribute]
        public string Description {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        
    }

    [Serializable]
    [XmlRoot(ElementName = "DiscountCodeCollection")]
    [CollectionDataContract]
    public class DiscountCodeCollection : Collection<DiscountCode>
    {
        /// <summary>
        /// Serializes the items present at call time, in list order, as children under a
        /// DiscountCodeCollection root.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
