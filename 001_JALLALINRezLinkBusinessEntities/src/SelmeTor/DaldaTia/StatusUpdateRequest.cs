using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SelmeTor.DaldaTia
{
    /// <summary>
    /// update new status of a successful booking
    /// </summary>
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class StatusUpdateRequest
    {
        private string carNoField;

        private System.Guid sourceGUIDField;

        private string confirmationNoField;

        private Status bookingStatusField;

        private int bookingPlatformIdField;

        private int fulfillmentProviderIDField;

        private string actualConfirmationNoField;

        private string notesField;

        private int systemBBookingPlatformIdField;

        private int systemBFulfillmentProviderIDField;

        private int systemBReservationNoField;

        public string CarNo
        {
            get
            {
                return this.carNoField;
            }
            set
            {
                this.carNoField = value;
            }
        }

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

        public Status BookingStatus
        {
            get
            {
                return this.bookingStatusField;
            }
            set
            {
                this.bookingStatusField = value;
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

        public int FulfillmentProviderID
        {
            get
            {
                return this.fulfillmentProviderIDField;
            }
            set
            {
                this.fulfillmentProviderIDField = value;
            }
        }

        public string ActualConfirmationNo
        {
            get
            {
                return this.actualConfirmationNoField;
            }
            set
            {
                this.actualConfirmationNoField = value;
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

        public int SystemBFulfillmentProviderID
        {
            get
            {
                return this.systemBFulfillmentProviderIDField;
            }
            set
            {
                this.systemBFulfillmentProviderIDField = value;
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
    }
}
