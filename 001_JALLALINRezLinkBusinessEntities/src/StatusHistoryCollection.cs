/*
 * A list of StatusHistory entries with root element StatusHistoryCollection in no namespace, plus
 * a helper that returns the serialized list as text.
 */
using JALLALIN.RezLink.BusinessEntities.Interfaces;
using JALLALIN.RezLink.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    [Serializable, CollectionDataContract()]
	[XmlRoot(Namespace="", ElementName="StatusHistoryCollection")]
    public class StatusHistoryCollection : Collection<StatusHistory>
    {

		/// <summary>
		/// The serializer output goes through ToString, so callers get a string.
		/// </summary>
		public string ToXmlString()
		{
			return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
		}
		
    }
}
