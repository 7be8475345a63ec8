using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;

namespace SelmeTor.DaldaTia
{
    /// <summary>
    /// booking response from vendor
    /// </summary>
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.daldatia.com/daldatia")]
    [XmlInclude(typeof(ICBookingResponse))]
    public partial class BookingResponse
    {

        private int reservationNoField;
        private ConnectType connectTypeField;
        private string confirmationNoField;
        private string currencyTypeField;
        private ProviderInfo providerInfoField;
        private Charge chargesField;
        private Error[] errorsField;
        private string carNoField;
        private int systemBReservationNoField;
        private string modifyBookingNoField;
        private long soapRequestIDField;
        private int iCNumberTypeField;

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

        public ConnectType ConnectType
        {
            get
            {
                return this.connectTypeField;
            }
            set
            {
                this.connectTypeField = value;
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

        public string CurrencyType
        {
            get
            {
                return this.currencyTypeField;
            }
            set
            {
                this.currencyTypeField = value;
            }
        }

        public ProviderInfo ProviderInfo
        {
            get
            {
                return this.providerInfoField;
            }
            set
            {
                this.providerInfoField = value;
            }
        }

        public Charge Charges
        {
            get
            {
                return this.chargesField;
            }
            set
            {
                this.chargesField = value;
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

        public string ModifyBookingNo
        {
            get
            {
                return this.modifyBookingNoField;
            }
            set
            {
                this.modifyBookingNoField = value;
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

        public int ICNumberType
        {
            get
            {
                return this.iCNumberTypeField;
            }
            set
            {
                this.iCNumberTypeField = value;
            }
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class ICBookingResponse : BookingResponse
    {

        private int purposeofRideIdField;

        private bool isReturnTripField;

        private string webConfirmationNoField;

        private System.DateTime bookedDateTimeField;

        private System.DateTime pickupDateTimeField;

        private string corporateCodeField;

        private int bookingStatusField;

        private int pricingUniqueIdField;

        private int confirmationIdField;

        private decimal asDirectedDurationField;

        private string driverInstructField;

        private string dispatchInstructField;

        private bool actualConfirmationNoExistField;

        private bool isImportCommunicationField;

        private int fTPIterationNoField;

        private int vendorICNumberTypeField;

        private bool isPreReservedField;

        public int PurposeofRideId
        {
            get
            {
                return this.purposeofRideIdField;
            }
            set
            {
                this.purposeofRideIdField = value;
            }
        }

        public bool IsReturnTrip
        {
            get
            {
                return this.isReturnTripField;
            }
            set
            {
                this.isReturnTripField = value;
            }
        }

        public string WebConfirmationNo
        {
            get
            {
                return this.webConfirmationNoField;
            }
            set
            {
                this.webConfirmationNoField = value;
            }
        }

        public System.DateTime BookedDateTime
        {
            get
            {
                return this.bookedDateTimeField;
            }
            set
            {
                this.bookedDateTimeField = value;
            }
        }

        public System.DateTime PickupDateTime
        {
            get
            {
                return this.pickupDateTimeField;
            }
            set
            {
                this.pickupDateTimeField = value;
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

        public int BookingStatus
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

        public int PricingUniqueId
        {
            get
            {
                return this.pricingUniqueIdField;
            }
            set
            {
                this.pricingUniqueIdField = value;
            }
        }

        public int ConfirmationId
        {
            get
            {
                return this.confirmationIdField;
            }
            set
            {
                this.confirmationIdField = value;
            }
        }

        public decimal AsDirectedDuration
        {
            get
            {
                return this.asDirectedDurationField;
            }
            set
            {
                this.asDirectedDurationField = value;
            }
        }

        public string DriverInstruct
        {
            get
            {
                return this.driverInstructField;
            }
            set
            {
                this.driverInstructField = value;
            }
        }

        public string DispatchInstruct
        {
            get
            {
                return this.dispatchInstructField;
            }
            set
            {
                this.dispatchInstructField = value;
            }
        }

        public bool ActualConfirmationNoExist
        {
            get
            {
                return this.actualConfirmationNoExistField;
            }
            set
            {
                this.actualConfirmationNoExistField = value;
            }
        }

        public bool IsImportCommunication
        {
            get
            {
                return this.isImportCommunicationField;
            }
            set
            {
                this.isImportCommunicationField = value;
            }
        }

        public int FTPIterationNo
        {
            get
            {
                return this.fTPIterationNoField;
            }
            set
            {
                this.fTPIterationNoField = value;
            }
        }

        public int VendorICNumberType
        {
            get
            {
                return this.vendorICNumberTypeField;
            }
            set
            {
                this.vendorICNumberTypeField = value;
            }
        }

        public bool IsPreReserved
        {
            get
            {
                return this.isPreReservedField;
            }
            set
            {
                this.isPreReservedField = value;
            }
        }
    }
}
