/*
 * Builds search criteria for one category table and serializes them under a dmsCategoryCriteria
 * root. The constructor fills both attribute lists so callers can add criteria straight away. The
 * setters notify through OnPropertyChanged only when the value changes, and ToXmlString returns
 * the shared XML helper's text.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "dmsCategoryCriteria")]
    public class CategorySearchRequest : BaseBusinessEntity 
    {
        /// <summary>
        /// Because the lists are created here, a fresh request's properties are never null unless a
        /// caller assigns null.
        /// </summary>
        public CategorySearchRequest()
        {
            this.SearchAttributes = new SearchAttributes();
            this.RangeSearchAttributes = new RangeSearchAttributes();
        }

        private string categoryName = string.Empty;

        /// <summary>
        /// The C# name CategoryName is written to XML as the attribute CategoryTable, so readers of
        /// the XML must use that attribute name.
        /// </summary>
        [DataMember]
        [XmlAttribute("CategoryTable")]
        public string CategoryName
        {
            get
            {
                return categoryName;
            }
            set
            {
                if (categoryName != value)
                {
                    categoryName = value;
                    OnPropertyChanged("CategoryName");
                }
            }
        }

        private SearchAttributes _categorySearchAttributes;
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

        private RangeSearchAttributes _rangeCategorySearchAttributes;
        /// <summary>
        /// Both lists name their items SearchAttribute; in XML they are told apart only by their
        /// wrapper elements, SearchAttributes and RangeSearchAttributes.
        /// </summary>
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
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

    }
}
