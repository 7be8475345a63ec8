/*
 * Serializable list of UserDefinedQualityCall items with no added members; Collection<T> accepts
 * duplicates and null entries.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;


namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable()]
	[CollectionDataContract()]
    [XmlRoot(ElementName="UserDefinedQualityCallCollection")]
	public class UserDefinedQualityCallCollection : Collection<UserDefinedQualityCall>
	{
	}
}
