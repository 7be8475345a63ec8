/*
 * Holds a staff member's identity details: employee, agent, team and CRM numbers, name parts, a
 * display name and an email. Like the other BaseBusinessEntity types, it keeps each value in a
 * private field and calls the inherited OnPropertyChanged only when a setter receives a different
 * value. UserContext carries one of these as its UsersInfo property, and every member serializes
 * as an attribute of a UsersInfo element.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[DataContractAttribute()]
	[XmlRoot(ElementName="UsersInfo")]
	public class UsersInfo:BaseBusinessEntity
	{
		private int _ascEmployeeID;
		/// <summary>
		/// The string fields start as string.Empty, so a new object serializes them as empty
		/// attributes rather than omitting them, and setting one to null counts as a change.
		/// </summary>
		private string _associateName = string.Empty;
		private string _displayName = string.Empty;
		private string _firstName = string.Empty;
		private string _middleName = string.Empty;
		private string _lastName = string.Empty;
		/// <summary>
		/// Numeric IDs default to 0; nothing here tells 0 apart from a value that was never set.
		/// </summary>
		private int _agentID;
		private int _ascTeamID;
		private string _ascTeam = string.Empty;
        private string _Email = string.Empty;
        private int _cRMID;

		#region Properties
        [DataMember()]
        [XmlAttribute()]
        public int AscEmployeeID
		{
			get{ return _ascEmployeeID;}
			set{ if(_ascEmployeeID!=value)
				{ _ascEmployeeID=value; OnPropertyChanged("AscEmployeeID"); }}
		}
        [DataMember()]
        [XmlAttribute()]
        public string AssociateName
		{
			get{ return _associateName;}
			set{ if(_associateName!=value)
				{ _associateName=value; OnPropertyChanged("AssociateName"); }}
		}
        [DataMember()]
        [XmlAttribute()]
        public string DisplayName
		{
			// DisplayName is stored on its own and never built from FirstName, MiddleName and
			// LastName, so changing those leaves it as it was.
			get{ return _displayName;}
			set{ if(_displayName!=value)
				{ _displayName=value; OnPropertyChanged("DisplayName"); }}
		}
        [DataMember()]
        [XmlAttribute()]
        public string FirstName
		{
			get{ return _firstName;}
			set{ if(_firstName!=value)
				{ _firstName=value; OnPropertyChanged("FirstName"); }}
		}
        [DataMember()]
        [XmlAttribute()]
        public string MiddleName
		{
			get{ return _middleName;}
			set{ if(_middleName!=value)
				{ _middleName=value; OnPropertyChanged("MiddleName"); }}
		}
        [DataMember()]
        [XmlAttribute()]
        public string LastName
		{
			get{ return _lastName;}
			set{ if(_lastName!=value)
				{ _lastName=value; OnPropertyChanged("LastName"); }}
		}
        [DataMember()]
        [XmlAttribute()]
        public int AgentID
		{
			get{ return _agentID;}
			set{ if(_agentID!=value)
				{ _agentID=value; OnPropertyChanged("AgentID"); }}
		}
        [DataMember()]
        [XmlAttribute()]
        public int AscTeamID
		{
			get{ return _ascTeamID;}
			set{ if(_ascTeamID!=value)
				{ _ascTeamID=value; OnPropertyChanged("AscTeamID"); }}
		}
		[DataMember()]
		[XmlAttribute()]
		public string AscTeam
		{
			get{ return _ascTeam;}
			set{ if(_ascTeam!=value)
				{ _ascTeam=value; OnPropertyChanged("AscTeam"); }}
		}
        [DataMember()]
        [XmlAttribute()]
        public string Email
        {
            get { return _Email; }
            set
            {
                if (_Email != value)
                { _Email = value; OnPropertyChanged("Email"); }
            }
        }
        [DataMember()]
        [XmlAttribute()]
        public int CRMID
        {
            get { return _cRMID; }
            set
            {
                if (_cRMID != value)
                { _cRMID = value; OnPropertyChanged("CRMID"); }
            }
        }
		#endregion
	}
}
