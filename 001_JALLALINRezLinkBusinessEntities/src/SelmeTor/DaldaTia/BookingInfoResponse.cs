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
    /// Confirmed booking info from soap booking request
    /// </summary>
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class BookingInfoResponse
    {

        private string providerPricingNotesField;
        private Booker bookerField;
        private BillingInfo billingInformationField;
        private Passenger[] passengerInfoField;
        private Status bookingStatusField;
        private string corporateCodeField;
        private decimal extraAdminChargeField;
        private MessageTypes messageTypeField;
        private LimoTaxi limoServiceField;
        private LimoTaxi taxiServiceField;
        private CarRental carRentalServiceField;
        private Parking parkingServiceField;
        private BookingResponse limoServiceResponseField;
        private BookingResponse taxiServiceResponseField;
        private BookingResponse carRentalServiceResponseField;
        private BookingResponse parkingServiceResponseField;
        private Error[] errorsField;
        private System.Guid sourceGUIDField;
        private int purposeOfRideIDField;
        private string pNRLocatorField;
        private string sineField;
        private string pccField;
        private string aRCNumberField;
        private int iCNumberTypeField;

        public string ProviderPricingNotes
        {
            get
            {
                return this.providerPricingNotesField;
            }
            set
            {
                this.providerPricingNotesField = value;
            }
        }

        public Booker Booker
        {
            get
            {
                return this.bookerField;
            }
            set
            {
                this.bookerField = value;
            }
        }

        public BillingInfo BillingInformation
        {
            get
            {
                return this.billingInformationField;
            }
            set
            {
                this.billingInformationField = value;
            }
        }

        public Passenger[] PassengerInfo
        {
            get
            {
                return this.passengerInfoField;
            }
            set
            {
                this.passengerInfoField = value;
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

        public decimal ExtraAdminCharge
        {
            get
            {
                return this.extraAdminChargeField;
            }
            set
            {
                this.extraAdminChargeField = value;
            }
        }

        public MessageTypes MessageType
        {
            get
            {
                return this.messageTypeField;
            }
            set
            {
                this.messageTypeField = value;
            }
        }

        public LimoTaxi LimoService
        {
            get
            {
                return this.limoServiceField;
            }
            set
            {
                this.limoServiceField = value;
            }
        }

        public LimoTaxi TaxiService
        {
            get
            {
                return this.taxiServiceField;
            }
            set
            {
                this.taxiServiceField = value;
            }
        }

        public CarRental CarRentalService
        {
            get
            {
                return this.carRentalServiceField;
            }
            set
            {
                this.carRentalServiceField = value;
            }
        }

        public Parking ParkingService
        {
            get
            {
                return this.parkingServiceField;
            }
            set
            {
                this.parkingServiceField = value;
            }
        }

        public BookingResponse LimoServiceResponse
        {
            get
            {
                return this.limoServiceResponseField;
            }
            set
            {
                this.limoServiceResponseField = value;
            }
        }

        public BookingResponse TaxiServiceResponse
        {
            get
            {
                return this.taxiServiceResponseField;
            }
            set
            {
                this.taxiServiceResponseField = value;
            }
        }

        public BookingResponse CarRentalServiceResponse
        {
            get
            {
                return this.carRentalServiceResponseField;
            }
            set
            {
                this.carRentalServiceResponseField = value;
            }
        }

        public BookingResponse ParkingServiceResponse
        {
            get
            {
                return this.parkingServiceResponseField;
            }
            set
            {
                this.parkingServiceResponseField = value;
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

        public int PurposeOfRideID
        {
            get
            {
                return this.purposeOfRideIDField;
            }
            set
            {
                this.purposeOfRideIDField = value;
            }
        }

        public string PNRLocator
        {
            get
            {
                return this.pNRLocatorField;
            }
            set
            {
                this.pNRLocatorField = value;
            }
        }

        public string Sine
        {
            get
            {
                return this.sineField;
            }
            set
            {
                this.sineField = value;
            }
        }

        public string Pcc
        {
            get
            {
                return this.pccField;
            }
            set
            {
                this.pccField = value;
            }
        }

        public string ARCNumber
        {
            get
            {
                return this.aRCNumberField;
            }
            set
            {
                this.aRCNumberField = value;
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
}
