/*
 * Defines a list of WebsiteUserInfo records whose XML root is named UsersCollection rather than
 * the class name; ToXmlString serializes the whole list through the shared helper.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [CollectionDataContract()]
    [XmlRoot(Namespace = "", ElementName = "UsersCollection")]
    public class WebsiteUsersCollection : Collection<WebsiteUserInfo> 
    {
        public string ToXmlString()
        {
            return Serialization.XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
