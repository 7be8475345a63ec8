/*
 * Represents an airline record with a name, several codes, a primary-listing flag, a home URL and
 * a sort order, plus a collection that serializes a list of airlines to XML text. Each setter
 * stores the new value and calls OnPropertyChanged with the property name only on a real change.
 * The string fields start as string.Empty rather than null when a constructor runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.PropertyChangedInterface;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// ElementName "Airlines" names the root only when a single Airline is written as the document
    /// root. Inside AirlineCollection, each item's element is named from its type instead.
    /// </summary>
    [Serializable]
    [DataContract]
    [XmlRoot(ElementName = "Airlines")]
    public class Airline : BaseBusinessEntity
    {
        #region Private Variables

        private int _airlineID;
        /// <summary>
        /// The string.Empty defaults hold only when a constructor runs. A data-contract serializer
        /// skips field initializers, so strings missing from its payload come back null. The
        /// setters also accept null.
        /// </summary>
        private string _airlineName = string.Empty;
        private string _airlineCode2 = string.Empty;
        private string _airlineCode3 = string.Empty;
        private string _airlineCode4 = string.Empty;
        private string _fullCarrierName = string.Empty;
        private string _otherAirlineCode = string.Empty;
        private bool _primaryListing;
        private string _urlHome = string.Empty;
        private int _sortOrder;

        #endregion

		/// <summary>
		/// AirlineID is declared as Int32, which is the same type as int, so it compares by value
		/// like the other ID setters.
		/// </summary>
		[DataMember]
		[XmlAttribute]
        public Int32 AirlineID
        {
            get { return _airlineID; }
            set
            {
                if (_airlineID != value)
                {
                    _airlineID = value;
                    OnPropertyChanged("AirlineID");
                }
            }
        }

	    /// <summary>
	    /// The XML attribute is named Airline, not AirlineName, so XML input and output use that
	    /// name, while the data member keeps the name AirlineName.
	    /// </summary>
	    [DataMember]
		[XmlAttribute("Airline")]
        public string AirlineName
        {
            get { return _airlineName; }
            set
            {
                if (_airlineName != value)
                {
                    _airlineName = value;
                    OnPropertyChanged("AirlineName");
                }
            }
        }

		[DataMember]
		[XmlAttribute]
        public string AirlineCode2
        {
            get { return _airlineCode2; }
            set
            {
                if (_airlineCode2 != value)
                {
                    _airlineCode2 = value;
                    OnPropertyChanged("AirlineCode2");
                }
            }
        }

		[DataMember]
		[XmlAttribute]
        public string AirlineCode3
        {
            get { return _airlineCode3; }
            set
            {
                if (_airlineCode3 != value)
                {
                    _airlineCode3 = value;
                    OnPropertyChanged("AirlineCode3");
                }
            }
        }

		[DataMember]
		[XmlAttribute]
        public string AirlineCode4
        {
            get { return _airlineCode4; }
            set
            {
                if (_airlineCode4 != value)
                {
                    _airlineCode4 = value;
                    OnPropertyChanged("AirlineCode4");
                }
            }
        }

		[DataMember]
		[XmlAttribute]
        public string FullCarrierName
        {
            get { return _fullCarrierName; }
            set
            {
                if (_fullCarrierName != value)
                {
                    _fullCarrierName = value;
                    OnPropertyChanged("FullCarrierName");
                }
            }
        }

		[DataMember]
		[XmlAttribute]
        public string OtherAirlineCode
        {
            get { return _otherAirlineCode; }
            set
            {
                if (_otherAirlineCode != value)
                {
                    _otherAirlineCode = value;
                    OnPropertyChanged("OtherAirlineCode");
                }
            }
        }

		/// <summary>
		/// PrimaryListing starts false, and no setter here sets it.
		/// </summary>
		[DataMember]
		[XmlAttribute]
        public bool PrimaryListing
        {
            get { return _primaryListing; }
            set
            {
                if (_primaryListing != value)
                {
                    _primaryListing = value;
                    OnPropertyChanged("PrimaryListing");
                }
            }
        }

		[DataMember]
		[XmlAttribute]
        public string URLHome
        {
            get { return _urlHome; }
            set
            {
                if (_urlHome != value)
                {
                    _urlHome = value;
                    OnPropertyChanged("URLHome");
                }
            }
        }

		/// <summary>
		/// SortOrder is only stored. This class never sorts the collection by it.
		/// </summary>
		[DataMember]
		[XmlAttribute]
        public int SortOrder
        {
            get { return _sortOrder; }
            set
            {
                if (_sortOrder != value)
                {
                    _sortOrder = value;
                    OnPropertyChanged("SortOrder");
                }
            }
        }
    }

    /// <summary>
    /// The root element is named AirlineCollection. No namespace is given here, unlike the address
    /// collections, which set an empty one.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    [XmlRoot(ElementName = "AirlineCollection")]
    public class AirlineCollection : Collection<Airline>
    {
        /// <summary>
        /// The whole list, including any null or duplicate items, is handed to the shared helper,
        /// and its result is turned into text with ToString.
        /// </summary>
        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }
    }
}
