/*
 * Defines a vendor's integration settings as an XML-serializable object with change notification,
 * plus a collection that turns a list of them into an XML string. MyBizVendor keeps IDs, account
 * credentials, time offsets and limits, trip-type codes, user-defined charge and tax type IDs, an
 * effective date and automation flags in private fields. Every setter stores a new value and calls
 * OnPropertyChanged from BaseBusinessEntity only when it differs from the stored one. All
 * properties are marked for XmlSerializer as attributes of a MyBizVendor element, and
 * MyBizVendorCollection hands itself to XmlSerializerDeserializer for the string.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using JALLALIN.RezLink.Serialization;

/////////////////////////////////////////////////////////////////////////////////////////////////////////
// This is a System.Xml.Serialization friendly version of the DTO representation of the Vendor VC 
// Executive Services xsd 
/////////////////////////////////////////////////////////////////////////////////////////////////////////


namespace JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities
{

    //// CHANGES TO THIS CLASS CAN BE TRACKED AS PART OF THE .XSD FILE
    //// /Vendor Connect Services 3.0/VendorConnect30Lib/Data/Schema/MyBizVendor.xsd

    [Serializable]
    [XmlRootAttribute(ElementName = "MyBizVendor")]
    public class MyBizVendor : BaseBusinessEntity
    {
       
        #region Private members
        /// <summary>
        /// Backing fields, each written only by its matching property. Unset values are 0, null,
        /// false or DateTime.MinValue.
        /// </summary>
        private int _ascVendorID;
        private int _ascIntegrationPartnerID;
        private string _account;
        private string _userName;
        private string _password;
        /// <summary>
        /// ServerTimeOffsetHours and ModTimeLimitHours are whole hours with no range check, and
        /// negative values are stored as given.
        /// </summary>
        private int _serverTimeOffsetHours;
        private int _modTimeLimitHours;
        private string _arrivalType;
        private string _departureType;
        private string _pointToPointType;
        /// <summary>
        /// Seven charge type IDs and two tax type IDs are numbered slots, each an independent int
        /// with its own property and notification.
        /// </summary>
        private int _userDefinedChargeType1;
        private int _userDefinedChargeType2;
        private int _userDefinedChargeType3;
        private int _userDefinedChargeType4;
        private int _userDefinedChargeType5;
        private int _userDefinedChargeType6;
        private int _userDefinedChargeType7;
        private int _userDefinedTaxType1;
        private int _userDefinedTaxType2;
        private DateTime _effectiveDateTime;
        /// <summary>
        /// Automation switches default to false until set.
        /// </summary>
        private bool _automate12HrQualityCall;
        private bool _automate02HrQualityCall;
        private bool _automateDriverName;
        private bool _automateFinalCharges;
        private bool _automateTripConfirmation;
        private bool _automateTripRevision;
        #endregion

        #region Public Members

        /// <summary>
        /// Every property here follows the same steps: the getter returns the field, and the setter
        /// compares first, then for a new value assigns it and raises OnPropertyChanged with the
        /// name as a string literal. Setting 5 twice raises once. Renaming a property without
        /// changing its literal leaves notifications under the old name.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int AscVendorID
        {
            get { return this._ascVendorID; }
            set
            {
                // The comparison comes before the assignment, so reassigning the current value
                // causes no notification.
                if (this._ascVendorID != value)
                {
                    this._ascVendorID = value;
                    // The notification runs after the field is updated, so a handler reading
                    // AscVendorID sees the new value.
                    this.OnPropertyChanged("AscVendorID");
                }
            }
        }

        /// <summary>
        /// AscIntegrationPartnerID, like AscVendorID, is an int whose default 0 cannot be told
        /// apart from an assigned 0.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int AscIntegrationPartnerID
        {
            get { return this._ascIntegrationPartnerID; }
            set
            {
                if (this._ascIntegrationPartnerID != value)
                {
                    this._ascIntegrationPartnerID = value;
                    this.OnPropertyChanged("AscIntegrationPartnerID");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public string Account
        {
            get { return this._account; }
            set
            {
                // String != compares contents ordinally. Assigning an equal but distinct string
                // raises nothing, while going from null to an empty string counts as a change and
                // raises.
                if (this._account != value)
                {
                    this._account = value;
                    this.OnPropertyChanged("Account");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public string UserName
        {
            get { return this._userName; }
            set
            {
                // UserName uses the same ordinal test as Account, so a case difference, such as
                // "Smith" to "smith", counts as a change.
                if (this._userName != value)
                {
                    this._userName = value;
                    this.OnPropertyChanged("UserName");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public string Password
        {
            // Password is held and serialized as a plain attribute like every other string here,
            // and this class adds no handling of its own.
            get { return this._password; }
            set
            {
                if (this._password != value)
                {
                    this._password = value;
                    this.OnPropertyChanged("Password");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int ServerTimeOffsetHours
        {
            get { return this._serverTimeOffsetHours; }
            set
            {
                if (this._serverTimeOffsetHours != value)
                {
                    this._serverTimeOffsetHours = value;
                    this.OnPropertyChanged("ServerTimeOffsetHours");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int ModTimeLimitHours
        {
            get { return this._modTimeLimitHours; }
            set
            {
                if (this._modTimeLimitHours != value)
                {
                    this._modTimeLimitHours = value;
                    this.OnPropertyChanged("ModTimeLimitHours");
                }
            }
        }

        /// <summary>
        /// ArrivalType, DepartureType and PointToPointType are free strings, and nothing here
        /// checks them against a list.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public string ArrivalType
        {
            get { return this._arrivalType; }
            set
            {
                if (this._arrivalType != value)
                {
                    this._arrivalType = value;
                    this.OnPropertyChanged("ArrivalType");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public string DepartureType
        {
            get { return this._departureType; }
            set
            {
                if (this._departureType != value)
                {
                    this._departureType = value;
                    this.OnPropertyChanged("DepartureType");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public string PointToPointType
        {
            get { return this._pointToPointType; }
            set
            {
                if (this._pointToPointType != value)
                {
                    this._pointToPointType = value;
                    this.OnPropertyChanged("PointToPointType");
                }
            }
        }

        /// <summary>
        /// Charge type properties 1 to 7 follow the same compare, assign and notify steps, and each
        /// literal must match its own property; for example, UserDefinedChargeType3 raises
        /// "UserDefinedChargeType3".
        /// </summary>
        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedChargeType1
        {
            get { return this._userDefinedChargeType1; }
            set
            {
                if (this._userDefinedChargeType1 != value)
                {
                    this._userDefinedChargeType1 = value;
                    this.OnPropertyChanged("UserDefinedChargeType1");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedChargeType2
        {
            get { return this._userDefinedChargeType2; }
            set
            {
                if (this._userDefinedChargeType2 != value)
                {
                    this._userDefinedChargeType2 = value;
                    this.OnPropertyChanged("UserDefinedChargeType2");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedChargeType3
        {
            get { return this._userDefinedChargeType3; }
            set
            {
                if (this._userDefinedChargeType3 != value)
                {
                    this._userDefinedChargeType3 = value;
                    this.OnPropertyChanged("UserDefinedChargeType3");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedChargeType4
        {
            get { return this._userDefinedChargeType4; }
            set
            {
                if (this._userDefinedChargeType4 != value)
                {
                    this._userDefinedChargeType4 = value;
                    this.OnPropertyChanged("UserDefinedChargeType4");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedChargeType5
        {
            get { return this._userDefinedChargeType5; }
            set
            {
                if (this._userDefinedChargeType5 != value)
                {
                    this._userDefinedChargeType5 = value;
                    this.OnPropertyChanged("UserDefinedChargeType5");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedChargeType6
        {
            get { return this._userDefinedChargeType6; }
            set
            {
                if (this._userDefinedChargeType6 != value)
                {
                    this._userDefinedChargeType6 = value;
                    this.OnPropertyChanged("UserDefinedChargeType6");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedChargeType7
        {
            get { return this._userDefinedChargeType7; }
            set
            {
                if (this._userDefinedChargeType7 != value)
                {
                    this._userDefinedChargeType7 = value;
                    this.OnPropertyChanged("UserDefinedChargeType7");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedTaxType1
        {
            get { return this._userDefinedTaxType1; }
            set
            {
                if (this._userDefinedTaxType1 != value)
                {
                    this._userDefinedTaxType1 = value;
                    this.OnPropertyChanged("UserDefinedTaxType1");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public int UserDefinedTaxType2
        {
            get { return this._userDefinedTaxType2; }
            set
            {
                if (this._userDefinedTaxType2 != value)
                {
                    this._userDefinedTaxType2 = value;
                    this.OnPropertyChanged("UserDefinedTaxType2");
                }
            }
        }

        /// <summary>
        /// DateTime != compares ticks only, not Kind. Assigning a value with the same tick count
        /// but a different Kind keeps the old value and its Kind, and raises nothing.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public DateTime EffectiveDateTime
        {
            get { return this._effectiveDateTime; }
            set
            {
                if (this._effectiveDateTime != value)
                {
                    this._effectiveDateTime = value;
                    this.OnPropertyChanged("EffectiveDateTime");
                }
            }
        }

        /// <summary>
        /// Bools serialize as "true" or "false" attributes, and a false value is still written.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public bool Automate12HrQualityCall
        {
            get { return this._automate12HrQualityCall; }
            set
            {
                // Bool properties notify only when the value flips between true and false, since
                // setting the same value fails the comparison.
                if (this._automate12HrQualityCall != value)
                {
                    this._automate12HrQualityCall = value;
                    this.OnPropertyChanged("Automate12HrQualityCall");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public bool Automate02HrQualityCall
        {
            get { return this._automate02HrQualityCall; }
            set
            {
                if (this._automate02HrQualityCall != value)
                {
                    this._automate02HrQualityCall = value;
                    this.OnPropertyChanged("Automate02HrQualityCall");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public bool AutomateDriverName
        {
            get { return this._automateDriverName; }
            set
            {
                if (this._automateDriverName != value)
                {
                    this._automateDriverName = value;
                    this.OnPropertyChanged("AutomateDriverName");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public bool AutomateFinalCharges
        {
            get { return this._automateFinalCharges; }
            set
            {
                if (this._automateFinalCharges != value)
                {
                    this._automateFinalCharges = value;
                    this.OnPropertyChanged("AutomateFinalCharges");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public bool AutomateTripConfirmation
        {
            get { return this._automateTripConfirmation; }
            set
            {
                if (this._automateTripConfirmation != value)
                {
                    this._automateTripConfirmation = value;
                    this.OnPropertyChanged("AutomateTripConfirmation");
                }
            }
        }

        [DataMemberAttribute]
        [XmlAttributeAttribute]
        public bool AutomateTripRevision
        {
            get { return this._automateTripRevision; }
            set
            {
                // A new property added after this one needs its own field, the compare, assign and
                // notify steps, a matching literal, and [XmlAttributeAttribute] to be written as
                // an attribute like the rest.
                if (this._automateTripRevision != value)
                {
                    this._automateTripRevision = value;
                    this.OnPropertyChanged("AutomateTripRevision");
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// List of vendors whose XML root is MyBizVendorCollection in the empty namespace. It adds only
    /// ToXmlString to Collection&lt;T&gt;.
    /// </summary>
    [Serializable]
    [CollectionDataContractAttribute]
    [XmlRootAttribute(ElementName = "MyBizVendorCollection", Namespace = "")]
    public class MyBizVendorCollection : Collection<MyBizVendor>
    {
        /// <summary>
        /// Passes the collection itself to XmlSerializerDeserializer.GetSerializedXmlString and
        /// returns ToString of the result. A null result would throw NullReferenceException here.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
