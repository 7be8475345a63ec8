/*
 * Pairs a field name with a message as one validation result; it is serialized only through
 * DataContract and binary serialization, with no XML attributes.
 */
using System;
using System.Runtime.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	[Serializable()]
	[DataContract()]
	public class Validation:BaseBusinessEntity
	{
		#region Private Variables
		private string _fieldName = string.Empty;
		private string _message = string.Empty;
		#endregion

		public Validation()
		{}

		/// <summary>
		/// Assigns the fields directly rather than through the setters, so construction calls no
		/// OnPropertyChanged; passing null replaces the string.Empty defaults.
		/// </summary>
		public Validation(string fieldName, string message)
		{
			_fieldName=fieldName;
			_message=message;
		}
		
		#region Properties

		[DataMember()]
		public string FieldName
		{
			get{return _fieldName;}
			set{ if(_fieldName!=value)
				{ _fieldName=value; OnPropertyChanged("FieldName"); }}
		}

		[DataMember()]
		public string Message
		{
			get{ return _message;}
			set{ if(_message!=value)
				{ _message=value; OnPropertyChanged("Message"); }}
		}
		#endregion
	}
}
