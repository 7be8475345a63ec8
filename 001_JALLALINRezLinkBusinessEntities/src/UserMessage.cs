/*
 * Serializable message record: a serial number, a message ID and the message text, each a plain
 * auto-property written as an XML attribute of a UserMessage element.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[DataContractAttribute()]
	[XmlRootAttribute()]
	public class UserMessage
	{
		public UserMessage()
		{
		}

		#region Properties
		[DataMember()]
		[XmlAttribute()]
		public int SerialNumber {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public int MessageID {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string Message {get;set;}
		#endregion
	}
}
