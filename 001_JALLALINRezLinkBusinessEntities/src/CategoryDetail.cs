/*
 * Describes one category upload: its name, its column values and the file bytes. It serializes
 * under an UploadCategoryDetail root with CategoryName as an attribute.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable]
    [DataContract]
    [XmlRoot("UploadCategoryDetail")]
    public class CategoryDetail : BaseBusinessEntity
    {
    	private string categoryName = string.Empty;

        [DataMember]
        [XmlAttribute("CategoryName")]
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

        private CategoryColumnCollection _CategoryColumns;

        /// <summary>
        /// XmlArrayItem names each entry CategoryColumn inside a CategoryColumns wrapper element.
        /// </summary>
        [DataMember]
        [XmlArrayItem("CategoryColumn")]
        public CategoryColumnCollection CategoryColumns
        {
            get { return _CategoryColumns; }
            set
            {
                // Compares references, so assigning a new collection notifies even if its contents
                // match, while adding items to the existing collection raises nothing.
                if (_CategoryColumns != value)
                {
                    _CategoryColumns = value;
                    OnPropertyChanged("CategoryColumns");
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps the file bytes out of the ToXmlString output; they travel only through
        /// the data contract serializer.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public byte[] CategoryFileContent { get; set; }

        public string ToXmlString()
        {
            return JALLALIN.RezLink.Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
