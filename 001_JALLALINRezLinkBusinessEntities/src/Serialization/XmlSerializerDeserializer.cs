#region Using Directives
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
#endregion
namespace JALLALIN.RezLink.Serialization
{
    /// <summary>
    /// Writes the business entities to XML and reads them back, through System.Xml.Serialization's XmlSerializer
    /// </summary>
    public static class XmlSerializerDeserializer
    {
        /// <summary>
        /// Serialize an object to an XML string
        /// </summary>
        /// <param name="value">the object to serialize</param>
        /// <returns>the XML text</returns>
        public static StringBuilder GetSerializedXmlString(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            StringBuilder xml = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(xml, settings))
            {
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                new XmlSerializer(value.GetType()).Serialize(writer, value, namespaces);
            }
            return xml;
        }

        /// <summary>
        /// Deserialize an XML string to an object of the given type
        /// </summary>
        /// <param name="type">the type to read</param>
        /// <param name="xml">the XML text</param>
        /// <returns>the object read</returns>
        public static object GetDeserializedObject(Type type, string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
