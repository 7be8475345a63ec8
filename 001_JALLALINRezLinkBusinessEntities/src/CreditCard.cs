/*
 * Holds one credit card record, its billing address and its receipt-routing flags as a
 * serializable entity, plus a collection type that turns a list of them into XML. Each property
 * setter compares the new value with its backing field, and only when they differ does it store
 * the value and call OnPropertyChanged from BaseBusinessEntity with the property's name. Each
 * property is marked both as a data contract member and as an XML attribute, so the same object
 * works with DataContract serialization and with XmlSerializer. In XML, each value becomes an
 * attribute of a CreditCard element that has an empty namespace.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
	#region CreditCard

	/// <summary>
	/// CreditCard object
	/// </summary>
	[Serializable]
	[DataContract]
	[XmlRootAttribute(Namespace = "", ElementName = "CreditCard")]
	public class CreditCard : BaseBusinessEntity
	{	
		#region Variable Declarations
		/// <summary>
		/// Backing fields start at C# defaults: 0 for ints, null for strings and false for bools.
		/// XmlSerializer writes no attribute for a null string, so unset text values are left out
		/// of the XML output.
		/// </summary>
		private int _cardID;
		private string _cardSecureID;
		
		private int _creditCardID;
		private int _associateID;
		private int _associateRelationshipID;
		private int _reservationID;
		private string _cardType;
		private string _cardHolderName;
		private string _cardNumber;
		private string _bricToken;
		private string _bricResponse;
		private string _cardNumberLast4;
		private string _securityCode;
		private int _exprMonth;
		private int _exprYear;
		private string _addressName;
		private string _addressLine1;
		private string _addressLine2;
		private string _postal;
		private string _phone1;
		private int _cityID;
		private string _cityName;
		private int _stateID;
		private string _stateName;
		private int _countryID;
		private string _countryName;
		private bool _creditCardReceiptToBookingAgent;
		private bool _creditCardReceiptToPax;
		private bool _creditCardReceiptToOther;
		private string _otherReceiptEmailAddress;
		private bool _activFlag;
		private bool _isAuthorizationRequired;
		private bool _isDefault;
		private bool _deleteFlag;
		#endregion
		
		#region Properties	
			
		/// <summary>
		/// The value must stay a simple type, because XmlAttribute cannot hold a complex object.
		/// Every property in this class is an int, string or bool.
		/// </summary>
		[DataMember]
		[XmlAttribute()]
		public int CardID
		{
			get { return _cardID; }
			set
			{
				// Setting a property to the value it already holds does nothing, so repeated
				// assignments raise no change notifications.
				if (_cardID != value)
				{
					_cardID = value;
					// The name passed here is a string literal that the compiler does not check.
					// If the property is renamed, this string must be edited by hand to match.
					OnPropertyChanged("CardID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string CardSecureID
		{
			get { return _cardSecureID; }
			set
			{
				// For strings, != compares contents, not instances. Assigning a new "A1" over an
				// existing "A1" raises nothing. Going from null to "" does raise a notification,
				// because null and empty compare as different.
				if (_cardSecureID != value)
				{
					_cardSecureID = value;
					OnPropertyChanged("CardSecureID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int CreditCardID
		{
			get { return _creditCardID; }
			set
			{
				if (_creditCardID != value)
				{
					_creditCardID = value;
					OnPropertyChanged("CreditCardID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int AssociateID
		{
			get { return _associateID; }
			set
			{
				if (_associateID != value)
				{
					_associateID = value;
					OnPropertyChanged("AssociateID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int AssociateRelationshipID
		{
			get { return _associateRelationshipID; }
			set
			{
				if (_associateRelationshipID != value)
				{
					_associateRelationshipID = value;
					OnPropertyChanged("AssociateRelationshipID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int ReservationID
		{
			get { return _reservationID; }
			set
			{
				if (_reservationID != value)
				{
					_reservationID = value;
					OnPropertyChanged("ReservationID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string CardType
		{
			get { return _cardType; }
			set
			{
				if (_cardType != value)
				{
					_cardType = value;
					OnPropertyChanged("CardType");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string CardHolderName
		{
			get { return _cardHolderName; }
			set
			{
				if (_cardHolderName != value)
				{
					_cardHolderName = value;
					OnPropertyChanged("CardHolderName");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string CardNumber
		{
			get { return _cardNumber; }
			set
			{
				if (_cardNumber != value)
				{
					_cardNumber = value;
					OnPropertyChanged("CardNumber");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string BricToken
		{
			get { return _bricToken; }
			set
			{
				if (_bricToken != value)
				{
					_bricToken = value;
					OnPropertyChanged("BricToken");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string BricResponse
		{
			get { return _bricResponse; }
			set
			{
				if (_bricResponse != value)
				{
					_bricResponse = value;
					OnPropertyChanged("BricResponse");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string CardNumberLast4
		{
			get { return _cardNumberLast4; }
			set
			{
				if (_cardNumberLast4 != value)
				{
					_cardNumberLast4 = value;
					OnPropertyChanged("CardNumberLast4");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string SecurityCode
		{
			get { return _securityCode; }
			set
			{
				if (_securityCode != value)
				{
					_securityCode = value;
					OnPropertyChanged("SecurityCode");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int ExprMonth
		{
			// No range check is applied. Any int, including 0 or 13, is stored exactly as given.
			get { return _exprMonth; }
			set
			{
				if (_exprMonth != value)
				{
					_exprMonth = value;
					OnPropertyChanged("ExprMonth");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int ExprYear
		{
			// Like the month, the year is stored as given, with no validation or two-digit
			// conversion.
			get { return _exprYear; }
			set
			{
				if (_exprYear != value)
				{
					_exprYear = value;
					OnPropertyChanged("ExprYear");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string AddressName
		{
			get { return _addressName; }
			set
			{
				if (_addressName != value)
				{
					_addressName = value;
					OnPropertyChanged("AddressName");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string AddressLine1
		{
			get { return _addressLine1; }
			set
			{
				if (_addressLine1 != value)
				{
					_addressLine1 = value;
					OnPropertyChanged("AddressLine1");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string AddressLine2
		{
			get { return _addressLine2; }
			set
			{
				if (_addressLine2 != value)
				{
					_addressLine2 = value;
					OnPropertyChanged("AddressLine2");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string Postal
		{
			get { return _postal; }
			set
			{
				if (_postal != value)
				{
					_postal = value;
					OnPropertyChanged("Postal");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string Phone1
		{
			get { return _phone1; }
			set
			{
				if (_phone1 != value)
				{
					_phone1 = value;
					OnPropertyChanged("Phone1");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int CityID
		{
			get { return _cityID; }
			set
			{
				if (_cityID != value)
				{
					_cityID = value;
					OnPropertyChanged("CityID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string CityName
		{
			get { return _cityName; }
			set
			{
				if (_cityName != value)
				{
					_cityName = value;
					OnPropertyChanged("CityName");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int StateID
		{
			get { return _stateID; }
			set
			{
				if (_stateID != value)
				{
					_stateID = value;
					OnPropertyChanged("StateID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string StateName
		{
			get { return _stateName; }
			set
			{
				if (_stateName != value)
				{
					_stateName = value;
					OnPropertyChanged("StateName");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public int CountryID
		{
			get { return _countryID; }
			set
			{
				if (_countryID != value)
				{
					_countryID = value;
					OnPropertyChanged("CountryID");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string CountryName
		{
			get { return _countryName; }
			set
			{
				if (_countryName != value)
				{
					_countryName = value;
					OnPropertyChanged("CountryName");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public bool CreditCardReceiptToBookingAgent
		{
			// The three receipt flags are independent, and this class sets no rule between them.
			// Turning on CreditCardReceiptToOther does not require or fill
			// OtherReceiptEmailAddress.
			get { return _creditCardReceiptToBookingAgent; }
			set
			{
				if (_creditCardReceiptToBookingAgent != value)
				{
					_creditCardReceiptToBookingAgent = value;
					OnPropertyChanged("CreditCardReceiptToBookingAgent");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public bool CreditCardReceiptToPax
		{
			get { return _creditCardReceiptToPax; }
			set
			{
				if (_creditCardReceiptToPax != value)
				{
					_creditCardReceiptToPax = value;
					OnPropertyChanged("CreditCardReceiptToPax");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public bool CreditCardReceiptToOther
		{
			get { return _creditCardReceiptToOther; }
			set
			{
				if (_creditCardReceiptToOther != value)
				{
					_creditCardReceiptToOther = value;
					OnPropertyChanged("CreditCardReceiptToOther");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public string OtherReceiptEmailAddress
		{
			get { return _otherReceiptEmailAddress; }
			set
			{
				if (_otherReceiptEmailAddress != value)
				{
					_otherReceiptEmailAddress = value;
					OnPropertyChanged("OtherReceiptEmailAddress");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public bool ActiveFlag
		{
			// The public name ActiveFlag is backed by the field _activFlag. The notification
			// string follows the property name, not the field name.
			get { return _activFlag; }
			set
			{
				if (_activFlag != value)
				{
					_activFlag = value;
					OnPropertyChanged("ActiveFlag");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public bool IsAuthorizationRequired
		{
			get { return _isAuthorizationRequired; }
			set
			{
				if (_isAuthorizationRequired != value)
				{
					_isAuthorizationRequired = value;
					OnPropertyChanged("IsAuthorizationRequired");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public bool IsDefault
		{
			// Nothing here enforces a single default card. Several CreditCard objects in one
			// collection can each have IsDefault set to true.
			get { return _isDefault; }
			set
			{
				if (_isDefault != value)
				{
					_isDefault = value;
					OnPropertyChanged("IsDefault");
				}
			}
		}
		[DataMember]
		[XmlAttribute()]
		public bool DeleteFlag
		{
			// This is only a stored marker. Setting it does not remove the card from a
			// CreditCardCollection or change any other field.
			get { return _deleteFlag; }
			set
			{
				if (_deleteFlag != value)
				{
					_deleteFlag = value;
					OnPropertyChanged("DeleteFlag");
				}
			}
		}
		#endregion
	}
	#endregion
	
	#region CreditCardCollection
	/// <summary>
	/// CreditCard collection
	/// </summary>
	[Serializable]
	[CollectionDataContract]
	[XmlRootAttribute(Namespace = "", ElementName = "CreditCardCollection")]
	public class CreditCardCollection : System.Collections.ObjectModel.Collection<CreditCard>
	{
		/// <summary>
		/// Serializes the whole collection through the shared XmlSerializerDeserializer helper and
		/// calls ToString on the result. Each card appears under the CreditCardCollection root as
		/// an element whose values are attributes. CollectionDataContract on the class lets
		/// DataContract serialization treat it as a list of CreditCard items.
		/// </summary>
		public string ToXmlString()
		{
			return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
		}
	}
	#endregion
}
