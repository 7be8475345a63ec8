/*
 * Carries document search criteria for one category: a category name plus a list of search
 * attributes and a list of range search attributes. It exports to XML as a dmsCategoryCriteria
 * element, with the name in a CategoryTable attribute.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [XmlRoot(ElementName = "dmsCategoryCriteria")]
    [DataContract]    
    public class DmsDocumentSearchRequest : BaseBusinessEntity
    {
        private string categoryName = "";
        private SearchAttributes _categorySearchAttributes;
        private RangeSearchAttributes _rangeCategorySearchAttributes;

        /// <summary>
        /// Creates both attribute lists up front so callers can add criteria without null checks,
        /// and these assignments go through the setters. DataContractSerializer does not run this
        /// constructor, so a deserialized request lacking either member holds null there.
        /// </summary>
        public DmsDocumentSearchRequest()
        {
            this.SearchAttributes = new SearchAttributes();
            this.RangeSearchAttributes = new RangeSearchAttributes();
        }

        [DataMember]
        [XmlAttribute("CategoryTable")]
        public string CategoryName
        {
            get { return categoryName; }
            set
            {
                if (categoryName != value)
                {
                    categoryName = value;
                    OnPropertyChanged("CategoryName");
                }
            }
        }

        /// <summary>
        /// Both lists use SearchAttribute as the item element name; they stay apart in XML because
        /// their wrapper elements are named SearchAttributes and RangeSearchAttributes.
        /// </summary>
        [DataMember]
        [XmlArrayItem("SearchAttribute")]
        public SearchAttributes SearchAttributes
        {
            get { return _categorySearchAttributes; }
            set
            {
                if (_categorySearchAttributes != value)
                {
                    _categorySearchAttributes = value;
                    OnPropertyChanged("SearchAttributes");
                }
            }
        }

        [DataMember]
        [XmlArrayItem("SearchAttribute")]
        public RangeSearchAttributes RangeSearchAttributes
        {
            get { return _rangeCategorySearchAttributes; }
            set
            {
                if (_rangeCategorySearchAttributes != value)
                {
                    _rangeCategorySearchAttributes = value;
                    OnPropertyChanged("RangeSearchAttributes");
                }
            }
        }

        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

    }
}
