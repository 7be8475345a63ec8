using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;

namespace SelmeTor.DaldaTia
{
    /// <summary>
    /// provider info
    /// </summary>
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class ProviderInfo
    {

        private string airportPickupNoteField;
        private int fulfillmentProviderIdField;
        private string providerIDField;
        private int bookingPlatformIdField;
        private string bookingPartnerNameField;
        private string providerNameField;
        private Address contactAddressField;
        private string phoneField;
        private string eMailField;
        private string notesField;
        private int systemBBookingPlatformIdField;
        private int systemBProviderIdField;

        public string AirportPickupNote
        {
            get
            {
                return this.airportPickupNoteField;
            }
            set
            {
                this.airportPickupNoteField = value;
            }
        }

        public int FulfillmentProviderId
        {
            get
            {
                return this.fulfillmentProviderIdField;
            }
            set
            {
                this.fulfillmentProviderIdField = value;
            }
        }

        public string ProviderID
        {
            get
            {
                return this.providerIDField;
            }
            set
            {
                this.providerIDField = value;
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

        public string BookingPartnerName
        {
            get
            {
                return this.bookingPartnerNameField;
            }
            set
            {
                this.bookingPartnerNameField = value;
            }
        }

        public string ProviderName
        {
            get
            {
                return this.providerNameField;
            }
            set
            {
                this.providerNameField = value;
            }
        }

        public Address ContactAddress
        {
            get
            {
                return this.contactAddressField;
            }
            set
            {
                this.contactAddressField = value;
            }
        }

        public string Phone
        {
            get
            {
                return this.phoneField;
            }
            set
            {
                this.phoneField = value;
            }
        }

        public string EMail
        {
            get
            {
                return this.eMailField;
            }
            set
            {
                this.eMailField = value;
            }
        }

        public string Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
            }
        }

        public int SystemBBookingPlatformId
        {
            get
            {
                return this.systemBBookingPlatformIdField;
            }
            set
            {
                this.systemBBookingPlatformIdField = value;
            }
        }

        public int SystemBProviderId
        {
            get
            {
                return this.systemBProviderIdField;
            }
            set
            {
                this.systemBProviderIdField = value;
            }
        }
    }    
}
