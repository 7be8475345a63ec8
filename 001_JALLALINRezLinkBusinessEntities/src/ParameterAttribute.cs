using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Both properties are XML attributes, so each parameter serializes as one element with ID and
    /// Value attributes; XmlSerializer needs the public parameterless constructor.
    /// </summary>
    [DataContract]
    [XmlRoot(ElementName = "ParameterAttribute")]
    public class ParameterAttribute
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        [DataMember]
        [XmlAttribute]
        public string ID { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [DataMember]
        [XmlAttribute]
        public string Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterAttribute"/> class.
        /// </summary>
        public ParameterAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterAttribute"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="value">The value.</param>
        public ParameterAttribute(string id, string value)
        {
            ID = id;
            Value = value;
        }
    }
}
