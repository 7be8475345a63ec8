/*
 * Serializable list of UserSession items, rooted in XML as UserSessionCollection with an empty
 * namespace.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{

	[CollectionDataContract()]
	[XmlRootAttribute(Namespace="", ElementName="UserSessionCollection")]
	public class UserSessionCollection : Collection<UserSession> 
	{
	}
}
