/*
 * Describes a market as a flat, change-notifying entity of IDs, names, text settings, region
 * levels, a primary city with float coordinates, and several integer windows. Each setter compares
 * the incoming value with its backing field and calls the inherited OnPropertyChanged only on a
 * difference. Every property is marked both as an XML attribute for XmlSerializer and as a
 * DataMember for DataContractSerializer, so the two serializers see the same data.
 * MarketCollection holds a list of markets and turns itself into XML text through
 * XmlSerializerDeserializer.
 */
using JALLALIN.RezLink.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// The root element name comes from nameof, so renaming the class also renames the XML element
    /// that existing documents must match. DataContractSerializer writes DataMembers that have no
    /// Order in alphabetical order, not in declaration order.
    /// </summary>
    [Serializable()]
    [DataContract()]
    [XmlRoot(ElementName = nameof(Market))]
    public class Market : BaseBusinessEntity
    {
        [DataMember()]
        [XmlAttribute()]
        public int MarketID
        {
            get { return _marketID; }
            set
            {
                // Only a different ID notifies; setting 0 on a new instance is silent because 0 is
                // already the default.
                if (_marketID != value)
                {
                    _marketID = value;
                    OnPropertyChanged(nameof(MarketID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string MarketSecureID
        {
            get { return _marketSecureID; }
            set
            {
                // Strings here have no initializer and start null, so setting an empty string is
                // treated as a change and notifies once.
                if (_marketSecureID != value)
                {
                    _marketSecureID = value;
                    OnPropertyChanged(nameof(MarketSecureID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string MarketName
        {
            get { return _marketName; }
            set
            {
                if (_marketName != value)
                {
                    _marketName = value;
                    OnPropertyChanged(nameof(MarketName));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string AfterSelection
        {
            get { return _afterSelection; }
            set
            {
                if (_afterSelection != value)
                {
                    _afterSelection = value;
                    OnPropertyChanged(nameof(AfterSelection));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string BeforeCommit
        {
            get { return _beforeCommit; }
            set
            {
                if (_beforeCommit != value)
                {
                    _beforeCommit = value;
                    OnPropertyChanged(nameof(BeforeCommit));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string BeforeVendor
        {
            get { return _beforeVendor; }
            set
            {
                if (_beforeVendor != value)
                {
                    _beforeVendor = value;
                    OnPropertyChanged(nameof(BeforeVendor));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string CustomerConfirmation
        {
            get { return _customerConfirmation; }
            set
            {
                if (_customerConfirmation != value)
                {
                    _customerConfirmation = value;
                    OnPropertyChanged(nameof(CustomerConfirmation));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string VendorConfirmation
        {
            get { return _vendorConfirmation; }
            set
            {
                if (_vendorConfirmation != value)
                {
                    _vendorConfirmation = value;
                    OnPropertyChanged(nameof(VendorConfirmation));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string MarketTier
        {
            get { return _marketTier; }
            set
            {
                if (_marketTier != value)
                {
                    _marketTier = value;
                    OnPropertyChanged(nameof(MarketTier));
                }
            }
        }

        /// <summary>
        /// Any int is accepted, including zero and negatives; no bound is enforced in the setter.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public int MinimumCancellationHours
        {
            get { return _minimumCancellationHours; }
            set
            {
                if (_minimumCancellationHours != value)
                {
                    _minimumCancellationHours = value;
                    OnPropertyChanged(nameof(MinimumCancellationHours));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string RegionLevel1
        {
            get { return _regionLevel1; }
            set
            {
                // The three region levels are independent values; nothing here requires level 2 or
                // 3 to be set when level 1 is, or keeps them in any order.
                if (_regionLevel1 != value)
                {
                    _regionLevel1 = value;
                    OnPropertyChanged(nameof(RegionLevel1));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string RegionLevel2
        {
            get { return _regionLevel2; }
            set
            {
                if (_regionLevel2 != value)
                {
                    _regionLevel2 = value;
                    OnPropertyChanged(nameof(RegionLevel2));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string RegionLevel3
        {
            get { return _regionLevel3; }
            set
            {
                if (_regionLevel3 != value)
                {
                    _regionLevel3 = value;
                    OnPropertyChanged(nameof(RegionLevel3));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public int PrimaryCityID
        {
            get { return _primaryCityID; }
            set
            {
                // PrimaryCityID and PrimaryCity are set separately, and nothing keeps the ID and
                // the name in step.
                if (_primaryCityID != value)
                {
                    _primaryCityID = value;
                    OnPropertyChanged(nameof(PrimaryCityID));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public string PrimaryCity
        {
            get { return _primaryCity; }
            set
            {
                if (_primaryCity != value)
                {
                    _primaryCity = value;
                    OnPropertyChanged(nameof(PrimaryCity));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public float PrimaryCityLatitude
        {
            get { return _primaryCityLatitude; }
            set
            {
                // Float != follows IEEE rules. NaN never equals itself, so assigning NaN notifies
                // on every set, while 0.0f and -0.0f compare equal, so switching between them is
                // silent.
                if (_primaryCityLatitude != value)
                {
                    _primaryCityLatitude = value;
                    OnPropertyChanged(nameof(PrimaryCityLatitude));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public float PrimaryCityLongitude
        {
            get { return _primaryCityLongitude; }
            set
            {
                // Same float comparison as the latitude. The value is stored as given, with no
                // range check on its sign or size.
                if (_primaryCityLongitude != value)
                {
                    _primaryCityLongitude = value;
                    OnPropertyChanged(nameof(PrimaryCityLongitude));
                }
            }
        }

        /// <summary>
        /// The three window values take any int and are stored unchanged; no relation between them
        /// is checked.
        /// </summary>
        [DataMember()]
        [XmlAttribute()]
        public int ASAPWorkQWindow
        {
            get { return _aSAPWorkQWindow; }
            set
            {
                if (_aSAPWorkQWindow != value)
                {
                    _aSAPWorkQWindow = value;
                    OnPropertyChanged(nameof(ASAPWorkQWindow));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public int AfterHoursBookWindow
        {
            get { return _afterHoursBookWindow; }
            set
            {
                if (_afterHoursBookWindow != value)
                {
                    _afterHoursBookWindow = value;
                    OnPropertyChanged(nameof(AfterHoursBookWindow));
                }
            }
        }

        [DataMember()]
        [XmlAttribute()]
        public int RegularHoursBookingWindow
        {
            get { return _regularHoursBookingWindow; }
            set
            {
                if (_regularHoursBookingWindow != value)
                {
                    _regularHoursBookingWindow = value;
                    OnPropertyChanged(nameof(RegularHoursBookingWindow));
                }
            }
        }


        #region " Private members "

        /// <summary>
        /// The backing fields have no initializers, so strings start null and numbers start at 0.
        /// XmlSerializer leaves out null string attributes, so a Market with unset text is written
        /// without those attributes. DataContractSerializer builds objects without running
        /// constructors, so a member missing from its input stays at its default.
        /// </summary>
        private int _marketID;
        private string _marketSecureID;
        private string _marketName;
        private string _afterSelection;
        private string _beforeCommit;
        private string _beforeVendor;
        private string _customerConfirmation;
        private string _vendorConfirmation;
        private string _marketTier;
        private int _minimumCancellationHours;
        private string _regionLevel1;
        private string _regionLevel2;
        private string _regionLevel3;
        private int _primaryCityID;
        private string _primaryCity;
        private float _primaryCityLatitude;
        private float _primaryCityLongitude;
        private int _aSAPWorkQWindow;
        private int _afterHoursBookWindow;
        private int _regularHoursBookingWindow;
        #endregion



    } // End of Class definition


    #region " Collection Class "


    /// <summary>
    /// The collection adds only ToXmlString to Collection&lt;Market&gt;. Its attributes name the
    /// XML root MarketCollection and mark it as a data-contract collection.
    /// </summary>
    [Serializable()]
    [CollectionDataContract()]
    [XmlRoot(ElementName = nameof(MarketCollection))]
    public class MarketCollection : Collection<Market>
    {
        /// <summary>
        /// Passes the whole list in a single call, so every market is written under the one
        /// collection root. Null or duplicate entries are not filtered out first.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    } //  End of Collection class 

    #endregion
} // End of namespace 
