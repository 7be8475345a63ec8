/*
 * Pairs a document category name with its column definitions and raw category file bytes. Change
 * notification covers the name and the column list, and ToXmlString gives an XML export.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    public class DmsDocumentDetail : BaseBusinessEntity
    {
        /// <summary>
        /// Starts as an empty string rather than null, so XML output includes CategoryName even
        /// when it is never set.
        /// </summary>
        private string categoryName = "";
        private CategoryColumnCollection _CategoryColumns;

        [DataMember]
        [XmlAttribute("CategoryName")]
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
        /// XmlArrayItem names each entry CategoryColumn under a CategoryColumns wrapper. Adding or
        /// removing entries changes the existing collection and does not pass through this setter,
        /// so only replacing the whole collection notifies.
        /// </summary>
        [DataMember]
        [XmlArrayItem("CategoryColumn")]
        public CategoryColumnCollection CategoryColumns
        {
            get { return _CategoryColumns; }
            set
            {
                if (_CategoryColumns != value)
                {
                    _CategoryColumns = value;
                    OnPropertyChanged("CategoryColumns");
                }
            }
        }

        [DataMember]
        [XmlIgnore]
        public Byte[] CategoryFileContent { get; set; }

        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
