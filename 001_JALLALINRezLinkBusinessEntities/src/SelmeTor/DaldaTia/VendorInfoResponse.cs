using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Newtonsoft.Json;

namespace SelmeTor.DaldaTia
{
    /// <summary>
    /// Vendor info response
    /// </summary>
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class VendorInfoResponse
    {

        private int vendorIdField;

        private string bookingPlatformProviderIdField;

        private int bookingPlatformIdField;

        private string vendorNameField;

        private string bookingPlatformNameField;

        private VendorRelations vendorRelationField;

        private Error[] errorsField;

        public int VendorId
        {
            get
            {
                return this.vendorIdField;
            }
            set
            {
                this.vendorIdField = value;
            }
        }

        public string BookingPlatformProviderId
        {
            get
            {
                return this.bookingPlatformProviderIdField;
            }
            set
            {
                this.bookingPlatformProviderIdField = value;
            }
        }

        public int BookingPlatformId
        {
            get
            {
                return this.bookingPlatformIdField;
            }
            set
            {
                this.bookingPlatformIdField = value;
            }
        }

        public string VendorName
        {
            get
            {
                return this.vendorNameField;
            }
            set
            {
                this.vendorNameField = value;
            }
        }

        public string BookingPlatformName
        {
            get
            {
                return this.bookingPlatformNameField;
            }
            set
            {
                this.bookingPlatformNameField = value;
            }
        }

        public VendorRelations VendorRelation
        {
            get
            {
                return this.vendorRelationField;
            }
            set
            {
                this.vendorRelationField = value;
            }
        }

        public Error[] Errors
        {
            get
            {
                return this.errorsField;
            }
            set
            {
                this.errorsField = value;
            }
        }
    }
}
