/*
 * Bundles vendor, customer and internet-address record collections into one change-notifying
 * entity that can be read from and written to XML. Each collection property stores a new reference
 * and calls OnPropertyChanged only when that reference differs from the one held. ConvertToObject
 * and ToXmlString both go through XmlSerializerDeserializer.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JALLALIN.RezLink.Serialization;

namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// [XmlRoot] with no arguments names the root element after the class, CustomerVendorUpdate.
    /// </summary>
    [DataContract]
    [XmlRoot]
    public class CustomerVendorUpdate : BaseBusinessEntity
    {

        #region Private Member Variables

        /// <summary>
        /// All three collection fields start as null and none is created on construction. A caller
        /// must assign a collection before adding items through the property.
        /// </summary>
        private VendorInfoCollection _vendorInfoCollection;

        private CustomerInfoCollection _CustomerInfoCollection;

        private InternetAddressInfoCollection _InternetAddressInfoCollection;

        #endregion
        
        #region Public Properties

        /// <summary>
        /// [XmlArrayItem] sets the element name of each item inside the VendorInformations wrapper
        /// element.
        /// </summary>
        [DataMember]
        [XmlArrayItem("taUpdateCreateVendorRcd")]
        public VendorInfoCollection VendorInformations
        {
            get { return _vendorInfoCollection; }
            set
            {
                // Comparison is by reference, so adding or removing items in the current
                // collection raises no notification.
                if (_vendorInfoCollection != value)
                {
                    _vendorInfoCollection = value;
                    OnPropertyChanged("VendorInformations");
                }
            }
        }

        [DataMember]
        [XmlArrayItem("taUpdateCreateCustomerRcd")]
        public CustomerInfoCollection CustomerInformations
        {
            get { return _CustomerInfoCollection; }
            set
            {
                if (_CustomerInfoCollection != value)
                {
                    _CustomerInfoCollection = value;
                    OnPropertyChanged("CustomerInformations");
                }
            }
        }

        [DataMember]
        [XmlArrayItem("taCreateInternetAddresses")]
        public InternetAddressInfoCollection InternetAddressInformations
        {
            get { return _InternetAddressInfoCollection; }
            set
            {
                if (_InternetAddressInfoCollection != value)
                {
                    _InternetAddressInfoCollection = value;
                    OnPropertyChanged("InternetAddressInformations");
                }
            }
        }

        #endregion

        /// <summary>
        /// Convert a string into an CustomerVendorUpdate object
        /// </summary>
        /// <param name="s">XML string</param>
        /// <returns>CustomerVendorUpdate object</returns>
        public static CustomerVendorUpdate ConvertToObject(string s)
        {
            // The explicit cast throws InvalidCastException if the helper returns an object of
            // another type; a null result passes through as null.
            return (CustomerVendorUpdate)XmlSerializerDeserializer.GetDeserializedObject(typeof(CustomerVendorUpdate), s);
        }


        public string ToXmlString()
        {
            return XmlSerializerDeserializer.GetSerializedXmlString(this).ToString();
        }

    }
}
