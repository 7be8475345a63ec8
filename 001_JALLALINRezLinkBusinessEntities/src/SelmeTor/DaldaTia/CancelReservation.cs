using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Newtonsoft.Json;

namespace SelmeTor.DaldaTia
{
    /// <summary>
    /// booking identification info
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelRequest))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class BookingInfo
    {

        private System.Guid sourceGUIDField;

        private int reservationNoField;

        private string confirmationNoField;

        private int bookingPlatformIdField;

        private int fulfillmentProviderIdField;

        private int systemBReservationNoField;

        private int systemBBookingPlatformIdField;

        private int systemBFulfillmentProviderIdField;
               
        public System.Guid SourceGUID
        {
            get
            {
                return this.sourceGUIDField;
            }
            set
            {
                this.sourceGUIDField = value;
            }
        }

        public int ReservationNo
        {
            get
            {
                return this.reservationNoField;
            }
            set
            {
                this.reservationNoField = value;
            }
        }

        public string ConfirmationNo
        {
            get
            {
                return this.confirmationNoField;
            }
            set
            {
                this.confirmationNoField = value;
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

        public int SystemBReservationNo
        {
            get
            {
                return this.systemBReservationNoField;
            }
            set
            {
                this.systemBReservationNoField = value;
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

        public int SystemBFulfillmentProviderId
        {
            get
            {
                return this.systemBFulfillmentProviderIdField;
            }
            set
            {
                this.systemBFulfillmentProviderIdField = value;
            }
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class CancelRequest : BookingInfo
    {

        private Booker bookerInformationField;

        private long soapRequestIDField;

        private System.DateTime soapRequestDateTimeField;

        private string corporateCodeField;

        public Booker BookerInformation
        {
            get
            {
                return this.bookerInformationField;
            }
            set
            {
                this.bookerInformationField = value;
            }
        }

        public long SoapRequestID
        {
            get
            {
                return this.soapRequestIDField;
            }
            set
            {
                this.soapRequestIDField = value;
            }
        }

        public System.DateTime SoapRequestDateTime
        {
            get
            {
                return this.soapRequestDateTimeField;
            }
            set
            {
                this.soapRequestDateTimeField = value;
            }
        }

        public string CorporateCode
        {
            get
            {
                return this.corporateCodeField;
            }
            set
            {
                this.corporateCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class Acknowledgement
    {

        private Error[] errorsField;

        private bool statusField;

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

        public bool Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }
}
