/*
 * Serializable record of one website session entry: who made the request, from which IP, browser
 * and server, for which page and account, and when. Every member is a plain auto-property with no
 * change notification, written as an XML attribute.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[DataContractAttribute()]
	[XmlRootAttribute()]
	public class UserSession
	{
		public UserSession()
		{
		}

		#region Properties
		[DataMember()]
		[XmlAttribute()]
		public int WebsiteUserSessionID {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public int UserID {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string UserName {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string Session {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string WebsiteUserType {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string UserIP {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string RequestedPage {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string AccountName {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string Browser {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public string WebServerName {get;set;}
		/// <summary>
		/// The timestamp is a string, so any text is accepted and no date format is parsed or
		/// enforced here.
		/// </summary>
		[DataMember()]
		[XmlAttribute()]
		public string RequestTimeStamp {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public bool ActiveFlag {get;set;}
		[DataMember()]
		[XmlAttribute()]
		public int CompanyID {get;set;}
		#endregion
	}
}
