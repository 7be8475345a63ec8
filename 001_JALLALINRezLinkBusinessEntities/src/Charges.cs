/*
 * Holds one charge line as a flat set of independently settable values: vendor-side and
 * customer-side quantities, rates, percents, base and total amounts, FC-prefixed amounts, code IDs
 * paired with code strings, VendorSubmitted and VendorOrig copies of the vendor figures, notes,
 * flags and tolerance values. No member computes one value from another, so every amount stays
 * exactly as a caller last assigned it. Most setters first compare the new value with the stored
 * one, and only on a difference store it and then call the inherited OnPropertyChanged with the
 * property's name. The class attributes let an instance pass through binary, data-contract and
 * XmlSerializer serialization, the last writing every property as an attribute of one element.
 */
using System;


namespace JALLALIN.RezLink.BusinessEntities
{
	/// <summary>
	/// Binary serialization stores the private backing fields rather than the properties, so
	/// renaming a field such as _vendorQuantity changes the binary form even though the public
	/// property name stays the same.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	[System.Xml.Serialization.XmlRoot]
	public class Charges: BaseBusinessEntity 
	{	
		#region constructor
		
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor. After it runs, ints and
		/// decimals are 0, bools are false except _activeFlag, which is true, and strings are null.
		/// Field initializers do not go through the setters, so construction raises no change
		/// notification.
		/// </summary>
		public Charges() { }
        #endregion

        #region properties
        /// <summary>
        /// Starts true, so a new Charges counts as active until ActiveFlag is set false.
        /// XmlSerializer runs the constructor, so XML without an ActiveFlag attribute reads back
        /// true. DataContractSerializer creates objects without running constructors or
        /// initializers, so data-contract input without ActiveFlag leaves the field false.
        /// </summary>
        bool _activeFlag = true;
        /// <summary>
        /// The new modifier hides an ActiveFlag inherited from BaseBusinessEntity. Code typed as
        /// Charges reads and writes this property and _activeFlag. Code holding the same object as
        /// BaseBusinessEntity reaches the inherited member instead, so the two values can differ.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        new public bool ActiveFlag
        {
            get
            {
                return _activeFlag;
            }
            set
            {
                // Repeating the current value does nothing. On a new object, setting ActiveFlag to
                // true stores nothing and raises no notification, because the field already starts
                // true.
                if (_activeFlag != value)
                {
                    _activeFlag = value;
                    // The notification comes after the field is written, so a handler that reads
                    // ActiveFlag sees the new value. The string must match the property name
                    // exactly for name-based listeners to react.
                    OnPropertyChanged("ActiveFlag");
                }
            }
        }
        /// <summary>
        /// Stays 0 until assigned. This class gives 0 no special meaning and does not check for
        /// negative values or for the same ID on two items of a ChargesCollection.
        /// </summary>
        int _reservationChargesID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int ReservationChargesID
        {
            get
            {
                return _reservationChargesID;
            }
            set
            {
                // Changing the ID from 0 to 5 stores 5 and notifies once. Setting 5 again is
                // skipped entirely.
                if (_reservationChargesID != value)
                {
                    _reservationChargesID = value;
                    OnPropertyChanged("ReservationChargesID");
                }
            }
        }
        /// <summary>
        /// ChargeTypeID and ChargeType below are separate fields. Setting the ID does not look up
        /// or change the ChargeType text, and the reverse is also true, so callers must keep the
        /// pair consistent themselves.
        /// </summary>
        int _chargeTypeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int ChargeTypeID
        {
            get
            {
                return _chargeTypeID;
            }
            set
            {
                if (_chargeTypeID != value)
                {
                    _chargeTypeID = value;
                    OnPropertyChanged("ChargeTypeID");
                }
            }
        }
        string _chargeType;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string ChargeType
        {
            get
            {
                return _chargeType;
            }
            set
            {
                // For strings, != compares contents, so assigning another string instance with the
                // same text, for example "Fee", is skipped. "fee" differs by case and is stored
                // and notified. A change from null to "" also counts as a change.
                if (_chargeType != value)
                {
                    _chargeType = value;
                    OnPropertyChanged("ChargeType");
                }
            }
        }
        string _chargeName;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string ChargeName
        {
            get
            {
                return _chargeName;
            }
            set
            {
                if (_chargeName != value)
                {
                    _chargeName = value;
                    OnPropertyChanged("ChargeName");
                }
            }
        }
        /// <summary>
        /// XmlAttribute is the same attribute class as XmlAttributeAttribute. XmlSerializer omits
        /// the attribute when the string is null, so null reads back as null, while "" writes an
        /// empty attribute and reads back as "".
        /// </summary>
        string _customerDescription;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public string CustomerDescription
        {
            get
            {
                return _customerDescription;
            }
            set
            {
                if (_customerDescription != value)
                {
                    _customerDescription = value;
                    OnPropertyChanged("CustomerDescription");
                }
            }
        }
        /// <summary>
        /// Kept apart from CustomerDescription. Setting one description never copies into or clears
        /// the other.
        /// </summary>
        string _vendorDescription;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorDescription
        {
            get
            {
                return _vendorDescription;
            }
            set
            {
                if (_vendorDescription != value)
                {
                    _vendorDescription = value;
                    OnPropertyChanged("VendorDescription");
                }
            }
        }
        /// <summary>
        /// Vendor-side quantity, stored as given. Negative and fractional values are accepted,
        /// because nothing here limits the range.
        /// </summary>
        decimal _vendorQuantity;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorQuantity
        {
            get
            {
                return _vendorQuantity;
            }
            set
            {
                // Decimal equality ignores trailing zeros, so 2.0m and 2.00m compare equal.
                // Setting 2.00 while 2.0 is stored is skipped, and the field keeps the one-digit
                // scale 2.0.
                if (_vendorQuantity != value)
                {
                    _vendorQuantity = value;
                    OnPropertyChanged("VendorQuantity");
                }
            }
        }
        decimal _vendorRatePerUnit;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorRatePerUnit
        {
            get
            {
                return _vendorRatePerUnit;
            }
            set
            {
                if (_vendorRatePerUnit != value)
                {
                    _vendorRatePerUnit = value;
                    OnPropertyChanged("VendorRatePerUnit");
                }
            }
        }
        /// <summary>
        /// Stored as assigned. This class does not decide whether fifteen percent is held as 15 or
        /// 0.15, and nothing here applies the percent to any amount.
        /// </summary>
        decimal _vendorPercent;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorPercent
        {
            get
            {
                return _vendorPercent;
            }
            set
            {
                if (_vendorPercent != value)
                {
                    _vendorPercent = value;
                    OnPropertyChanged("VendorPercent");
                }
            }
        }
        decimal _vendorAmountBase;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorAmountBase
        {
            get
            {
                return _vendorAmountBase;
            }
            set
            {
                if (_vendorAmountBase != value)
                {
                    _vendorAmountBase = value;
                    OnPropertyChanged("VendorAmountBase");
                }
            }
        }
        /// <summary>
        /// Nothing in this class multiplies quantity by rate or adds a percent. With VendorQuantity
        /// 2 and VendorRatePerUnit 10, changing the quantity to 3 leaves VendorAmountBase and
        /// VendorAmountTotal at whatever values were last assigned, for example 20, until a caller
        /// sets them.
        /// </summary>
        decimal _vendorAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorAmountTotal
        {
            get
            {
                return _vendorAmountTotal;
            }
            set
            {
                if (_vendorAmountTotal != value)
                {
                    _vendorAmountTotal = value;
                    OnPropertyChanged("VendorAmountTotal");
                }
            }
        }
        /// <summary>
        /// The three FC-prefixed vendor values sit beside the plain rate, base and total. No
        /// conversion runs between the two sets, so updating VendorRatePerUnit leaves
        /// VendorFCRatePerUnit unchanged.
        /// </summary>
        decimal _vendorFCRatePerUnit;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorFCRatePerUnit
        {
            get
            {
                return _vendorFCRatePerUnit;
            }
            set
            {
                if (_vendorFCRatePerUnit != value)
                {
                    _vendorFCRatePerUnit = value;
                    OnPropertyChanged("VendorFCRatePerUnit");
                }
            }
        }
        decimal _vendorFCAmountBase;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorFCAmountBase
        {
            get
            {
                return _vendorFCAmountBase;
            }
            set
            {
                if (_vendorFCAmountBase != value)
                {
                    _vendorFCAmountBase = value;
                    OnPropertyChanged("VendorFCAmountBase");
                }
            }
        }
        decimal _vendorFCAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorFCAmountTotal
        {
            get
            {
                return _vendorFCAmountTotal;
            }
            set
            {
                if (_vendorFCAmountTotal != value)
                {
                    _vendorFCAmountTotal = value;
                    OnPropertyChanged("VendorFCAmountTotal");
                }
            }
        }
        /// <summary>
        /// The data-member and XML attribute names follow the property names exactly, because no
        /// explicit Name is given. This attribute is written as VendorPricecodeID with a lowercase
        /// c, and renaming the property changes what serialized data must contain.
        /// </summary>
        int _vendorPricecodeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int VendorPricecodeID
        {
            get
            {
                return _vendorPricecodeID;
            }
            set
            {
                if (_vendorPricecodeID != value)
                {
                    _vendorPricecodeID = value;
                    OnPropertyChanged("VendorPricecodeID");
                }
            }
        }
        /// <summary>
        /// Paired with VendorPricecodeID but stored separately. Assigning the code text does not
        /// update the ID, and the reverse is also true.
        /// </summary>
        string _vendorPriceCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorPriceCode
        {
            get
            {
                return _vendorPriceCode;
            }
            set
            {
                if (_vendorPriceCode != value)
                {
                    _vendorPriceCode = value;
                    OnPropertyChanged("VendorPriceCode");
                }
            }
        }
        /// <summary>
        /// Discount code ID and text form a second ID/text pair, kept consistent only by callers,
        /// just like the price code pair.
        /// </summary>
        int _vendorDiscountcodeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int VendorDiscountcodeID
        {
            get
            {
                return _vendorDiscountcodeID;
            }
            set
            {
                if (_vendorDiscountcodeID != value)
                {
                    _vendorDiscountcodeID = value;
                    OnPropertyChanged("VendorDiscountcodeID");
                }
            }
        }
        string _vendorDiscountCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorDiscountCode
        {
            get
            {
                return _vendorDiscountCode;
            }
            set
            {
                if (_vendorDiscountCode != value)
                {
                    _vendorDiscountCode = value;
                    OnPropertyChanged("VendorDiscountCode");
                }
            }
        }
        /// <summary>
        /// FC code ID and text make up the third vendor ID/text pair. Neither value affects the FC
        /// amounts above.
        /// </summary>
        int _vendorFCCodeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int VendorFCCodeID
        {
            get
            {
                return _vendorFCCodeID;
            }
            set
            {
                if (_vendorFCCodeID != value)
                {
                    _vendorFCCodeID = value;
                    OnPropertyChanged("VendorFCCodeID");
                }
            }
        }
        string _vendorFCCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorFCCode
        {
            get
            {
                return _vendorFCCode;
            }
            set
            {
                if (_vendorFCCode != value)
                {
                    _vendorFCCode = value;
                    OnPropertyChanged("VendorFCCode");
                }
            }
        }
        /// <summary>
        /// Defaults to false and is only stored. Nothing here stops the vendor amounts from
        /// changing when it is true.
        /// </summary>
        bool _vendorManualPrice;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public bool VendorManualPrice
        {
            get
            {
                return _vendorManualPrice;
            }
            set
            {
                if (_vendorManualPrice != value)
                {
                    _vendorManualPrice = value;
                    OnPropertyChanged("VendorManualPrice");
                }
            }
        }
        /// <summary>
        /// Customer-side values mirror the vendor-side ones in separate fields. Setting
        /// VendorRatePerUnit to 10 leaves CustomerRatePerUnit at its own value, which is 0 on a new
        /// object.
        /// </summary>
        decimal _customerQuantity;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal CustomerQuantity
        {
            get
            {
                return _customerQuantity;
            }
            set
            {
                if (_customerQuantity != value)
                {
                    _customerQuantity = value;
                    OnPropertyChanged("CustomerQuantity");
                }
            }
        }
        decimal _customerRatePerUnit;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal CustomerRatePerUnit
        {
            get
            {
                return _customerRatePerUnit;
            }
            set
            {
                if (_customerRatePerUnit != value)
                {
                    _customerRatePerUnit = value;
                    OnPropertyChanged("CustomerRatePerUnit");
                }
            }
        }
        decimal _customerPercent;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal CustomerPercent
        {
            get
            {
                return _customerPercent;
            }
            set
            {
                if (_customerPercent != value)
                {
                    _customerPercent = value;
                    OnPropertyChanged("CustomerPercent");
                }
            }
        }
        decimal _customerAmountBase;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal CustomerAmountBase
        {
            get
            {
                return _customerAmountBase;
            }
            set
            {
                if (_customerAmountBase != value)
                {
                    _customerAmountBase = value;
                    OnPropertyChanged("CustomerAmountBase");
                }
            }
        }
        /// <summary>
        /// As on the vendor side, the customer total is not derived from CustomerQuantity,
        /// CustomerRatePerUnit or CustomerPercent and changes only by assignment.
        /// </summary>
        decimal _customerAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal CustomerAmountTotal
        {
            get
            {
                return _customerAmountTotal;
            }
            set
            {
                if (_customerAmountTotal != value)
                {
                    _customerAmountTotal = value;
                    OnPropertyChanged("CustomerAmountTotal");
                }
            }
        }
        decimal _customerFCRatePerUnit;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal CustomerFCRatePerUnit
        {
            get
            {
                return _customerFCRatePerUnit;
            }
            set
            {
                if (_customerFCRatePerUnit != value)
                {
                    _customerFCRatePerUnit = value;
                    OnPropertyChanged("CustomerFCRatePerUnit");
                }
            }
        }
        decimal _customerFCAmountBase;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal CustomerFCAmountBase
        {
            get
            {
                return _customerFCAmountBase;
            }
            set
            {
                if (_customerFCAmountBase != value)
                {
                    _customerFCAmountBase = value;
                    OnPropertyChanged("CustomerFCAmountBase");
                }
            }
        }
        decimal _customerFCAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal CustomerFCAmountTotal
        {
            get
            {
                return _customerFCAmountTotal;
            }
            set
            {
                if (_customerFCAmountTotal != value)
                {
                    _customerFCAmountTotal = value;
                    OnPropertyChanged("CustomerFCAmountTotal");
                }
            }
        }
        /// <summary>
        /// The customer price, discount and FC codes each come as an int ID plus a string, with the
        /// same lowercase "code" spelling in the ID names as the vendor side. Wire names follow
        /// that spelling.
        /// </summary>
        int _customerPricecodeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int CustomerPricecodeID
        {
            get
            {
                return _customerPricecodeID;
            }
            set
            {
                if (_customerPricecodeID != value)
                {
                    _customerPricecodeID = value;
                    OnPropertyChanged("CustomerPricecodeID");
                }
            }
        }
        string _customerPriceCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string CustomerPriceCode
        {
            get
            {
                return _customerPriceCode;
            }
            set
            {
                if (_customerPriceCode != value)
                {
                    _customerPriceCode = value;
                    OnPropertyChanged("CustomerPriceCode");
                }
            }
        }
        int _customerDiscountcodeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int CustomerDiscountcodeID
        {
            get
            {
                return _customerDiscountcodeID;
            }
            set
            {
                if (_customerDiscountcodeID != value)
                {
                    _customerDiscountcodeID = value;
                    OnPropertyChanged("CustomerDiscountcodeID");
                }
            }
        }
        string _customerDiscountCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string CustomerDiscountCode
        {
            get
            {
                return _customerDiscountCode;
            }
            set
            {
                if (_customerDiscountCode != value)
                {
                    _customerDiscountCode = value;
                    OnPropertyChanged("CustomerDiscountCode");
                }
            }
        }
        int _customerFCCodeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int CustomerFCCodeID
        {
            get
            {
                return _customerFCCodeID;
            }
            set
            {
                if (_customerFCCodeID != value)
                {
                    _customerFCCodeID = value;
                    OnPropertyChanged("CustomerFCCodeID");
                }
            }
        }
        string _customerFCCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string CustomerFCCode
        {
            get
            {
                return _customerFCCode;
            }
            set
            {
                if (_customerFCCode != value)
                {
                    _customerFCCode = value;
                    OnPropertyChanged("CustomerFCCode");
                }
            }
        }
        /// <summary>
        /// Kept apart from VendorManualPrice. Setting one flag leaves the other unchanged.
        /// </summary>
        bool _customerManualPrice;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public bool CustomerManualPrice
        {
            get
            {
                return _customerManualPrice;
            }
            set
            {
                if (_customerManualPrice != value)
                {
                    _customerManualPrice = value;
                    OnPropertyChanged("CustomerManualPrice");
                }
            }
        }
        /// <summary>
        /// Stored independently of CustomerFCCode and CustomerFCCodeID. Assigning the currency code
        /// does not change either of them or any customer amount.
        /// </summary>
        string _customerCurrencyCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string CustomerCurrencyCode
        {
            get
            {
                return _customerCurrencyCode;
            }
            set
            {
                if (_customerCurrencyCode != value)
                {
                    _customerCurrencyCode = value;
                }
            }
        }
        /// <summary>
        /// The VendorSubmitted values form another copy of the vendor figures in their own fields.
        /// No member copies values between Vendor, VendorSubmitted and VendorOrig, so any such
        /// copying is left to callers.
        /// </summary>
        string _vendorSubmittedDescription;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorSubmittedDescription
        {
            get
            {
                return _vendorSubmittedDescription;
            }
            set
            {
                if (_vendorSubmittedDescription != value)
                {
                    _vendorSubmittedDescription = value;
                    OnPropertyChanged("VendorSubmittedDescription");
                }
            }
        }
        decimal _vendorSubmittedQuantity;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorSubmittedQuantity
        {
            get
            {
                return _vendorSubmittedQuantity;
            }
            set
            {
                if (_vendorSubmittedQuantity != value)
                {
                    _vendorSubmittedQuantity = value;
                    OnPropertyChanged("VendorSubmittedQuantity");
                }
            }
        }
        decimal _vendorSubmittedRatePerUnit;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorSubmittedRatePerUnit
        {
            get
            {
                return _vendorSubmittedRatePerUnit;
            }
            set
            {
                if (_vendorSubmittedRatePerUnit != value)
                {
                    _vendorSubmittedRatePerUnit = value;
                    OnPropertyChanged("VendorSubmittedRatePerUnit");
                }
            }
        }
        decimal _vendorSubmittedPercent;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorSubmittedPercent
        {
            get
            {
                return _vendorSubmittedPercent;
            }
            set
            {
                if (_vendorSubmittedPercent != value)
                {
                    _vendorSubmittedPercent = value;
                    OnPropertyChanged("VendorSubmittedPercent");
                }
            }
        }
        decimal _vendorSubmittedAmountBase;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorSubmittedAmountBase
        {
            get
            {
                return _vendorSubmittedAmountBase;
            }
            set
            {
                if (_vendorSubmittedAmountBase != value)
                {
                    _vendorSubmittedAmountBase = value;
                    OnPropertyChanged("VendorSubmittedAmountBase");
                }
            }
        }
        decimal _vendorSubmittedAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorSubmittedAmountTotal
        {
            get
            {
                return _vendorSubmittedAmountTotal;
            }
            set
            {
                if (_vendorSubmittedAmountTotal != value)
                {
                    _vendorSubmittedAmountTotal = value;
                    OnPropertyChanged("VendorSubmittedAmountTotal");
                }
            }
        }
        /// <summary>
        /// The submitted FC rate, base and total are stored apart from both VendorFCRatePerUnit and
        /// the non-FC submitted amounts. Changing one of them leaves the others as they were.
        /// </summary>
        decimal _vendorSubmittedFCRatePerUnit;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorSubmittedFCRatePerUnit
        {
            get
            {
                return _vendorSubmittedFCRatePerUnit;
            }
            set
            {
                if (_vendorSubmittedFCRatePerUnit != value)
                {
                    _vendorSubmittedFCRatePerUnit = value;
                    OnPropertyChanged("VendorSubmittedFCRatePerUnit");
                }
            }
        }
        decimal _vendorSubmittedFCAmountBase;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorSubmittedFCAmountBase
        {
            get
            {
                return _vendorSubmittedFCAmountBase;
            }
            set
            {
                if (_vendorSubmittedFCAmountBase != value)
                {
                    _vendorSubmittedFCAmountBase = value;
                    OnPropertyChanged("VendorSubmittedFCAmountBase");
                }
            }
        }
        decimal _vendorSubmittedFCAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorSubmittedFCAmountTotal
        {
            get
            {
                return _vendorSubmittedFCAmountTotal;
            }
            set
            {
                if (_vendorSubmittedFCAmountTotal != value)
                {
                    _vendorSubmittedFCAmountTotal = value;
                    OnPropertyChanged("VendorSubmittedFCAmountTotal");
                }
            }
        }
        /// <summary>
        /// The submitted group spells PriceCodeID with a capital C, unlike VendorPricecodeID.
        /// Serialized names differ accordingly, so code that maps one group onto the other cannot
        /// rely on identical names.
        /// </summary>
        int _vendorSubmittedPriceCodeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int VendorSubmittedPriceCodeID
        {
            get
            {
                return _vendorSubmittedPriceCodeID;
            }
            set
            {
                if (_vendorSubmittedPriceCodeID != value)
                {
                    _vendorSubmittedPriceCodeID = value;
                    OnPropertyChanged("VendorSubmittedPriceCodeID");
                }
            }
        }
        string _vendorSubmittedPriceCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorSubmittedPriceCode
        {
            get
            {
                return _vendorSubmittedPriceCode;
            }
            set
            {
                if (_vendorSubmittedPriceCode != value)
                {
                    _vendorSubmittedPriceCode = value;
                    OnPropertyChanged("VendorSubmittedPriceCode");
                }
            }
        }
        int _vendorSubmittedDiscountCodeID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int VendorSubmittedDiscountCodeID
        {
            get
            {
                return _vendorSubmittedDiscountCodeID;
            }
            set
            {
                if (_vendorSubmittedDiscountCodeID != value)
                {
                    _vendorSubmittedDiscountCodeID = value;
                    OnPropertyChanged("VendorSubmittedDiscountCodeID");
                }
            }
        }
        string _vendorSubmittedDiscountCode;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorSubmittedDiscountCode
        {
            get
            {
                return _vendorSubmittedDiscountCode;
            }
            set
            {
                if (_vendorSubmittedDiscountCode != value)
                {
                    _vendorSubmittedDiscountCode = value;
                    OnPropertyChanged("VendorSubmittedDiscountCode");
                }
            }
        }
        /// <summary>
        /// The property name starts with a lowercase v. The notification string, the data-member
        /// name and the XML attribute name all use that exact casing, so listeners and readers of
        /// serialized data must match it.
        /// </summary>
        bool _vendorSubmittedManualPrice;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public bool vendorSubmittedManualPrice
        {
            get
            {
                return _vendorSubmittedManualPrice;
            }
            set
            {
                if (_vendorSubmittedManualPrice != value)
                {
                    _vendorSubmittedManualPrice = value;
                    OnPropertyChanged("vendorSubmittedManualPrice");
                }
            }
        }

        /// <summary>
        /// VendorNotes and ZalretorNotes are two independent free-text fields. No trimming or
        /// length limit is applied here, and an empty string replacing null counts as a change.
        /// </summary>
        string _vendorNotes;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorNotes
        {
            get
            {
                return _vendorNotes;
            }
            set
            {
                if (_vendorNotes != value)
                {
                    _vendorNotes = value;
                    OnPropertyChanged("VendorNotes");
                }
            }
        }
        string _zalretorNotes;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string ZalretorNotes
        {
            get
            {
                return _zalretorNotes;
            }
            set
            {
                if (_zalretorNotes != value)
                {
                    _zalretorNotes = value;
                    OnPropertyChanged("ZalretorNotes");
                }
            }
        }
        /// <summary>
        /// Stands apart from the VendorManualPrice, CustomerManualPrice and submitted and Orig
        /// manual-price flags. Setting ManualEntry changes none of them, and the empty parentheses
        /// on the attribute mean the same as none.
        /// </summary>
        bool _manualEntry;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ManualEntry
        {
            get
            {
                return _manualEntry;
            }
            set
            {
                if (_manualEntry != value)
                {
                    _manualEntry = value;
                    OnPropertyChanged("ManualEntry");
                }
            }
        }

        /// <summary>
        /// The VendorOrig group has description, quantity, rate, percent, base, total, three FC
        /// values and a manual-price flag. Unlike the submitted group, it has no price or discount
        /// code members, so those codes cannot be carried in this copy.
        /// </summary>
        string _vendorOrigDescription;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string VendorOrigDescription
        {
            get
            {
                return _vendorOrigDescription;
            }
            set
            {
                if (_vendorOrigDescription != value)
                {
                    _vendorOrigDescription = value;
                    OnPropertyChanged("VendorOrigDescription");
                }
            }
        }
        decimal _vendorOrigQuantity;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorOrigQuantity
        {
            get
            {
                return _vendorOrigQuantity;
            }
            set
            {
                if (_vendorOrigQuantity != value)
                {
                    _vendorOrigQuantity = value;
                    OnPropertyChanged("VendorOrigQuantity");
                }
            }
        }
        decimal _vendorOrigRatePerUnit;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorOrigRatePerUnit
        {
            get
            {
                return _vendorOrigRatePerUnit;
            }
            set
            {
                if (_vendorOrigRatePerUnit != value)
                {
                    _vendorOrigRatePerUnit = value;
                    OnPropertyChanged("VendorOrigRatePerUnit");
                }
            }
        }
        decimal _vendorOrigPercent;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorOrigPercent
        {
            get
            {
                return _vendorOrigPercent;
            }
            set
            {
                if (_vendorOrigPercent != value)
                {
                    _vendorOrigPercent = value;
                    OnPropertyChanged("VendorOrigPercent");
                }
            }
        }
        decimal _vendorOrigAmountBase;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorOrigAmountBase
        {
            get
            {
                return _vendorOrigAmountBase;
            }
            set
            {
                if (_vendorOrigAmountBase != value)
                {
                    _vendorOrigAmountBase = value;
                    OnPropertyChanged("VendorOrigAmountBase");
                }
            }
        }
        decimal _vendorOrigAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorOrigAmountTotal
        {
            get
            {
                return _vendorOrigAmountTotal;
            }
            set
            {
                if (_vendorOrigAmountTotal != value)
                {
                    _vendorOrigAmountTotal = value;
                    OnPropertyChanged("VendorOrigAmountTotal");
                }
            }
        }
        decimal _vendorOrigFCRatePerUnit;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorOrigFCRatePerUnit
        {
            get
            {
                return _vendorOrigFCRatePerUnit;
            }
            set
            {
                if (_vendorOrigFCRatePerUnit != value)
                {
                    _vendorOrigFCRatePerUnit = value;
                    OnPropertyChanged("VendorOrigFCRatePerUnit");
                }
            }
        }
        decimal _vendorOrigFCAmountBase;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorOrigFCAmountBase
        {
            get
            {
                return _vendorOrigFCAmountBase;
            }
            set
            {
                if (_vendorOrigFCAmountBase != value)
                {
                    _vendorOrigFCAmountBase = value;
                    OnPropertyChanged("VendorOrigFCAmountBase");
                }
            }
        }
        decimal _vendorOrigFCAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorOrigFCAmountTotal
        {
            get
            {
                return _vendorOrigFCAmountTotal;
            }
            set
            {
                if (_vendorOrigFCAmountTotal != value)
                {
                    _vendorOrigFCAmountTotal = value;
                    OnPropertyChanged("VendorOrigFCAmountTotal");
                }
            }
        }
        /// <summary>
        /// Lowercase like vendorSubmittedManualPrice, and the notification string matches that
        /// casing exactly.
        /// </summary>
        bool _vendorOrigManualPrice;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public bool vendorOrigManualPrice
        {
            get
            {
                return _vendorOrigManualPrice;
            }
            set
            {
                if (_vendorOrigManualPrice != value)
                {
                    _vendorOrigManualPrice = value;
                    OnPropertyChanged("vendorOrigManualPrice");
                }
            }
        }
        /// <summary>
        /// Stored as assigned and not derived from any amount. Nothing here compares a difference
        /// against it or limits its sign.
        /// </summary>
        decimal _vendorToleranceAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorToleranceAmountTotal
        {
            get
            {
                return _vendorToleranceAmountTotal;
            }
            set
            {
                if (_vendorToleranceAmountTotal != value)
                {
                    _vendorToleranceAmountTotal = value;
                    OnPropertyChanged("VendorToleranceAmountTotal");
                }
            }
        }
        /// <summary>
        /// Not calculated. With VendorAmountTotal 120 and VendorOrigAmountTotal 100, this stays at
        /// its previous value, 0 on a new object, until a caller sets it.
        /// </summary>
        decimal _vendorDifferenceAmountTotal;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public decimal VendorDifferenceAmountTotal
        {
            get
            {
                return _vendorDifferenceAmountTotal;
            }
            set
            {
                if (_vendorDifferenceAmountTotal != value)
                {
                    _vendorDifferenceAmountTotal = value;
                    OnPropertyChanged("VendorDifferenceAmountTotal");
                }
            }
        }

        /// <summary>
        /// An int stored apart from VendorToleranceAmountTotal. Setting the ID does not change the
        /// tolerance amount, and 0 is the default when it is never assigned.
        /// </summary>
        int _tolerancePricingID;
        [System.Runtime.Serialization.DataMember]
        [System.Xml.Serialization.XmlAttributeAttribute]
        public int TolerancePricingID
        {
            get
            {
                return _tolerancePricingID;
            }
            set
            {
                if (_tolerancePricingID != value)
                {
                    _tolerancePricingID = value;
                    OnPropertyChanged("TolerancePricingID");
                }
            }
        }
        #endregion
    }
}
