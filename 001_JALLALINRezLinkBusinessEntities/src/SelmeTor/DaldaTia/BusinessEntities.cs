namespace SelmeTor.DaldaTia {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.daldatia.com/daldatia")]
    public class Address {
        
        private bool flightIsInternationalField;
        
        private System.Guid sourceGUIDField;
        
        public bool FlightIsInternational {
            get {
                return this.flightIsInternationalField;
            }
            set {
                this.flightIsInternationalField = value;
            }
        }
        
        public System.Guid SourceGUID {
            get {
                return this.sourceGUIDField;
            }
            set {
                this.sourceGUIDField = value;
            }
        }
        
        private double latitudeField;
        
        private double longitudeField;
        
        private string buildNumberField;
        
        private string streetField;
        
        private string localityField;
        
        private string townField;

        private string countyField;

        private string countryField;

        private string postalCodeField;

        private string airportField;

        private string airLineField;

        private string airportTerminalField;

        private string flightNumberField;

        private System.DateTime flightDateTimeField;
        
        private bool validField;
        
        private AddressType addressTypeField;
        
        private string trainStationField;
        
        private string trainCarrierField;
        

        private Error[] errorsField;
        public double Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public double Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        public string BuildNumber {
            get {
                return this.buildNumberField;
            }
            set {
                this.buildNumberField = value;
            }
        }
        
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        public string Locality {
            get {
                return this.localityField;
            }
            set {
                this.localityField = value;
            }
        }
        
        public string Town {
            get {
                return this.townField;
            }
            set {
                this.townField = value;
            }
        }

        public string County {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }

        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }

        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }

        public string Airport {
            get {
                return this.airportField;
            }
            set {
                this.airportField = value;
            }
        }

        public string AirLine {
            get {
                return this.airLineField;
            }
            set {
                this.airLineField = value;
            }
        }

        public string AirportTerminal {
            get {
                return this.airportTerminalField;
            }
            set {
                this.airportTerminalField = value;
            }
        }

        public string FlightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }

        public System.DateTime FlightDateTime {
            get {
                return this.flightDateTimeField;
            }
            set {
                this.flightDateTimeField = value;
            }
        }

        public bool Valid {
            get {
                return this.validField;
            }
            set {
                this.validField = value;
            }
        }
        
        public AddressType AddressType {
            get {
                return this.addressTypeField;
            }
            set {
                this.addressTypeField = value;
            }
        }
        
        public string TrainStation {
            get {
                return this.trainStationField;
            }
            set {
                this.trainStationField = value;
            }
        }
        
        public string TrainCarrier {
            get {
                return this.trainCarrierField;
            }
            set {
                this.trainCarrierField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class Passenger {
        
        private string nameField;
        
        private int passengerIdField;
        
        private string mobileField;
        
        private string emailField;
        
        private string homePhoneField;
        
        private string workPhoneField;
        
        private string sMSConfirmationField;
        
        private string notesField;
        
        private string costCenterField;
        
        private string projectCodeField;
        
        private string corporateCodeField;
        private string userNameField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int PassengerId {
            get {
                return this.passengerIdField;
            }
            set {
                this.passengerIdField = value;
            }
        }
        
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string HomePhone {
            get {
                return this.homePhoneField;
            }
            set {
                this.homePhoneField = value;
            }
        }
        
        public string WorkPhone {
            get {
                return this.workPhoneField;
            }
            set {
                this.workPhoneField = value;
            }
        }
        
        public string SMSConfirmation {
            get {
                return this.sMSConfirmationField;
            }
            set {
                this.sMSConfirmationField = value;
            }
        }
        
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public string CostCenter {
            get {
                return this.costCenterField;
            }
            set {
                this.costCenterField = value;
            }
        }
        
        public string ProjectCode {
            get {
                return this.projectCodeField;
            }
            set {
                this.projectCodeField = value;
            }
        }
        
        public string CorporateCode {
            get {
                return this.corporateCodeField;
            }
            set {
                this.corporateCodeField = value;
            }
        }

        public string UserName {
            get {
                return userNameField;
            }
            set {
                userNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class Booker {
        
        private string nameField;
        
        private string phoneField;
        
        private string emailField;
        
        private string locationField;
        
        private string iATAField;
        
        private string aRCNumberField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public string IATA {
            get {
                return this.iATAField;
            }
            set {
                this.iATAField = value;
            }
        }
        
        public string ARCNumber {
            get {
                return this.aRCNumberField;
            }
            set {
                this.aRCNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class LimoTaxi {
        
        private int purposeofRideIdField;
        
        private bool isReturnTripField;
        
        private string originalConfirmationNoField;
        
        private int originalBookingPlatformIdField;
        
        private int originalFulfillmentProviderIdField;
        
        private int uniqueIdField;
        
        private int systemBOriginalBookingPlatformIdField;
        
        private int systemBOriginalFulfillmentProviderIdField;
        
        private int systemBUniqueIdField;
        
        private string dispatchInstructionsField;
        
        private string driverInstructionsField;
        
        private string referenceField;
        
        private decimal asDirectedDurationField;
        

        private string[] attributesField;
        
        private string notesField;
        
        private Stop[] stopInfoField;
        
        private MessageTypes messageTypeField;
        
        private string vehicleTypeField;

        private ProvidersPricing providersPricingField;
        private int reasonCodeField;

        public int PurposeofRideId {
            get {
                return this.purposeofRideIdField;
            }
            set {
                this.purposeofRideIdField = value;
            }
        }
        
        public bool IsReturnTrip {
            get {
                return this.isReturnTripField;
            }
            set {
                this.isReturnTripField = value;
            }
        }
        
        public string OriginalConfirmationNo {
            get {
                return this.originalConfirmationNoField;
            }
            set {
                this.originalConfirmationNoField = value;
            }
        }
        
        public int OriginalBookingPlatformId {
            get {
                return this.originalBookingPlatformIdField;
            }
            set {
                this.originalBookingPlatformIdField = value;
            }
        }
        
        public int OriginalFulfillmentProviderId {
            get {
                return this.originalFulfillmentProviderIdField;
            }
            set {
                this.originalFulfillmentProviderIdField = value;
            }
        }
        
        public int UniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        public int SystemBOriginalBookingPlatformId {
            get {
                return this.systemBOriginalBookingPlatformIdField;
            }
            set {
                this.systemBOriginalBookingPlatformIdField = value;
            }
        }
        
        public int SystemBOriginalFulfillmentProviderId {
            get {
                return this.systemBOriginalFulfillmentProviderIdField;
            }
            set {
                this.systemBOriginalFulfillmentProviderIdField = value;
            }
        }
        
        public int SystemBUniqueId {
            get {
                return this.systemBUniqueIdField;
            }
            set {
                this.systemBUniqueIdField = value;
            }
        }
        
        public string DispatchInstructions {
            get {
                return this.dispatchInstructionsField;
            }
            set {
                this.dispatchInstructionsField = value;
            }
        }
        
        public string DriverInstructions {
            get {
                return this.driverInstructionsField;
            }
            set {
                this.driverInstructionsField = value;
            }
        }
        
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        public decimal AsDirectedDuration {
            get {
                return this.asDirectedDurationField;
            }
            set {
                this.asDirectedDurationField = value;
            }
        }
        
        public string[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }

        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public Stop[] StopInfo {
            get {
                return this.stopInfoField;
            }
            set {
                this.stopInfoField = value;
            }
        }
        
        public MessageTypes MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        public string VehicleType {
            get {
                return this.vehicleTypeField;
            }
            set {
                this.vehicleTypeField = value;
            }
        }
        
        public ProvidersPricing ProvidersPricing {
            get {
                return this.providersPricingField;
            }
            set {
                this.providersPricingField = value;
            }
        }

        public int ReasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class Stop {
        
        private StopTypes stopTypeField;
        
        private int stopSequenceField;
        
        private Passenger[] pickUpPassengersField;
        
        private Passenger[] dropOffPassengersField;
        
        private int luggageField;
        
        private Address addressField;
        
        public StopTypes StopType {
            get {
                return this.stopTypeField;
            }
            set {
                this.stopTypeField = value;
            }
        }
        
        public int StopSequence {
            get {
                return this.stopSequenceField;
            }
            set {
                this.stopSequenceField = value;
            }
        }
        
        public Passenger[] PickUpPassengers {
            get {
                return this.pickUpPassengersField;
            }
            set {
                this.pickUpPassengersField = value;
            }
        }

        public Passenger[] DropOffPassengers
        {
            get
            {
                return this.dropOffPassengersField;
            }
            set
            {
                this.dropOffPassengersField = value;
            }
        }

        public int Luggage {
            get {
                return this.luggageField;
            }
            set {
                this.luggageField = value;
            }
        }
        
        public Address Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class ProvidersPricing {

        private string vehicleTypeField;

        private string currencyTypeField;

        private System.DateTime startDateTimeField;

        private System.DateTime endDateTimeField;

        private decimal basePriceField;

        private decimal totalCostField;

        private string notesField;
        
        private string uniqueIDField;
        
        private string rateIDField;
        
        private decimal averageRatingField;
        
        private int surveyCountField;
        
        private string providerTypeField;
        
        private int fulfillmentProviderIdField;
        
        private int providerIdField;
        
        private string fulfillmentProviderNameField;

        private Error[] errorsField;

        private string requestIDField;
        
        private int systemBUniqueIDField;

        private bool isOutOfPolicyField;

        private bool allowBookingField;

        private bool isGreenVehicleField;

        private bool isMeetAndGreetPriceField;

        private long soapRequestIDField;

        private bool isPreferredVendorField;

        private RateType rateTypeField;

        private int hourlyDurationMinimumField;

        private int hourlyDurationQuotedField;

        private Charge chargesField;

        public string VehicleType {
            get {
                return this.vehicleTypeField;
            }
            set {
                this.vehicleTypeField = value;
            }
        }

        public string CurrencyType {
            get {
                return this.currencyTypeField;
            }
            set {
                this.currencyTypeField = value;
            }
        }

        public System.DateTime StartDateTime {
            get {
                return this.startDateTimeField;
            }
            set {
                this.startDateTimeField = value;
            }
        }

        public System.DateTime EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
            }
        }

        public decimal BasePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
            }
        }

        public decimal TotalCost {
            get {
                return this.totalCostField;
            }
            set {
                this.totalCostField = value;
            }
        }

        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
        
        public string RateID {
            get {
                return this.rateIDField;
            }
            set {
                this.rateIDField = value;
            }
        }
        
        public decimal AverageRating {
            get {
                return this.averageRatingField;
            }
            set {
                this.averageRatingField = value;
            }
        }
        
        public int SurveyCount {
            get {
                return this.surveyCountField;
            }
            set {
                this.surveyCountField = value;
            }
        }
        
        public string ProviderType {
            get {
                return this.providerTypeField;
            }
            set {
                this.providerTypeField = value;
            }
        }
        
        public int FulfillmentProviderId {
            get {
                return this.fulfillmentProviderIdField;
            }
            set {
                this.fulfillmentProviderIdField = value;
            }
        }
        
        public int ProviderId {
            get {
                return this.providerIdField;
            }
            set {
                this.providerIdField = value;
            }
        }
        
        public string FulfillmentProviderName {
            get {
                return this.fulfillmentProviderNameField;
            }
            set {
                this.fulfillmentProviderNameField = value;
            }
        }
        
        public Error[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }

        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        public int SystemBUniqueID {
            get {
                return this.systemBUniqueIDField;
            }
            set {
                this.systemBUniqueIDField = value;
            }
        }
        
        public bool IsOutOfPolicy {
            get {
                return this.isOutOfPolicyField;
            }
            set {
                this.isOutOfPolicyField = value;
            }
        }
        
        public bool AllowBooking {
            get {
                return this.allowBookingField;
            }
            set {
                this.allowBookingField = value;
            }
        }
        
        public bool IsGreenVehicle {
            get {
                return this.isGreenVehicleField;
            }
            set {
                this.isGreenVehicleField = value;
            }
        }
        
        public bool IsMeetAndGreetPrice {
            get {
                return this.isMeetAndGreetPriceField;
            }
            set {
                this.isMeetAndGreetPriceField = value;
            }
        }
        
        public long SoapRequestID {
            get {
                return this.soapRequestIDField;
            }
            set {
                this.soapRequestIDField = value;
            }
        }
        
        public bool IsPreferredVendor {
            get {
                return this.isPreferredVendorField;
            }
            set {
                this.isPreferredVendorField = value;
            }
        }
        
        public RateType RateType {
            get {
                return this.rateTypeField;
            }
            set {
                this.rateTypeField = value;
            }
        }
        
        public int HourlyDurationMinimum {
            get {
                return this.hourlyDurationMinimumField;
            }
            set {
                this.hourlyDurationMinimumField = value;
            }
        }
        
        public int HourlyDurationQuoted {
            get {
                return this.hourlyDurationQuotedField;
            }
            set {
                this.hourlyDurationQuotedField = value;
            }
        }
        
        public Charge Charges {
            get {
                return this.chargesField;
            }
            set {
                this.chargesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class Parking {
        
        private int purposeofRideIdField;
        
        private bool isReturnTripField;
        
        private string originalConfirmationNoField;
        
        private int originalBookingPlatformIdField;
        
        private int originalFulfillmentProviderIdField;
        
        private int uniqueIdField;
        
        private int systemBOriginalBookingPlatformIdField;
        
        private int systemBOriginalFulfillmentProviderIdField;
        
        private int systemBUniqueIdField;
        
        private Address addressInformationField;
        
        private CollectTypes collectTypeField;
        
        private string licencePlateField;
        
        private string luggageField;
        
        private string membershipNumberField;
        
        private string membershipNameField;
        
        private int numberOfPassengersField;

        private ProvidersPricing providersPricingField;

        private int reasonCodeField;

        public int PurposeofRideId {
            get {
                return this.purposeofRideIdField;
            }
            set {
                this.purposeofRideIdField = value;
            }
        }
        
        public bool IsReturnTrip {
            get {
                return this.isReturnTripField;
            }
            set {
                this.isReturnTripField = value;
            }
        }
        
        public string OriginalConfirmationNo {
            get {
                return this.originalConfirmationNoField;
            }
            set {
                this.originalConfirmationNoField = value;
            }
        }
        
        public int OriginalBookingPlatformId {
            get {
                return this.originalBookingPlatformIdField;
            }
            set {
                this.originalBookingPlatformIdField = value;
            }
        }
        
        public int OriginalFulfillmentProviderId {
            get {
                return this.originalFulfillmentProviderIdField;
            }
            set {
                this.originalFulfillmentProviderIdField = value;
            }
        }
        
        public int UniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        public int SystemBOriginalBookingPlatformId {
            get {
                return this.systemBOriginalBookingPlatformIdField;
            }
            set {
                this.systemBOriginalBookingPlatformIdField = value;
            }
        }
        
        public int SystemBOriginalFulfillmentProviderId {
            get {
                return this.systemBOriginalFulfillmentProviderIdField;
            }
            set {
                this.systemBOriginalFulfillmentProviderIdField = value;
            }
        }
        
        public int SystemBUniqueId {
            get {
                return this.systemBUniqueIdField;
            }
            set {
                this.systemBUniqueIdField = value;
            }
        }
        
        public Address AddressInformation {
            get {
                return this.addressInformationField;
            }
            set {
                this.addressInformationField = value;
            }
        }
        
        public CollectTypes CollectType {
            get {
                return this.collectTypeField;
            }
            set {
                this.collectTypeField = value;
            }
        }
        
        public string LicencePlate {
            get {
                return this.licencePlateField;
            }
            set {
                this.licencePlateField = value;
            }
        }
        
        public string Luggage {
            get {
                return this.luggageField;
            }
            set {
                this.luggageField = value;
            }
        }
        
        public string MembershipNumber {
            get {
                return this.membershipNumberField;
            }
            set {
                this.membershipNumberField = value;
            }
        }
        
        public string MembershipName {
            get {
                return this.membershipNameField;
            }
            set {
                this.membershipNameField = value;
            }
        }
        
        public int NumberOfPassengers {
            get {
                return this.numberOfPassengersField;
            }
            set {
                this.numberOfPassengersField = value;
            }
        }

        public ProvidersPricing ProvidersPricing
        {
            get
            {
                return this.providersPricingField;
            }
            set
            {
                this.providersPricingField = value;
            }
        }

        public int ReasonCode
        {
            get
            {
                return this.reasonCodeField;
            }
            set
            {
                this.reasonCodeField = value;
            }
        }

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class CarRental {
        
        private int purposeofRideIdField;
        
        private bool isReturnTripField;
        
        private string originalConfirmationNoField;
        
        private int originalBookingPlatformIdField;
        
        private int originalFulfillmentProviderIdField;
        
        private int uniqueIdField;
        
        private int systemBOriginalBookingPlatformIdField;
        
        private int systemBOriginalFulfillmentProviderIdField;
        
        private int systemBUniqueIdField;
        
        private Address[] pickUpAddressField;
        
        private Address[] dropOffAddressField;
        
        private string membershipNumberField;
        
        private string membershipNameField;

        private ProvidersPricing providersPricingField;

        private int reasonCodeField;

        public int PurposeofRideId {
            get {
                return this.purposeofRideIdField;
            }
            set {
                this.purposeofRideIdField = value;
            }
        }
        
        public bool IsReturnTrip {
            get {
                return this.isReturnTripField;
            }
            set {
                this.isReturnTripField = value;
            }
        }
        
        public string OriginalConfirmationNo {
            get {
                return this.originalConfirmationNoField;
            }
            set {
                this.originalConfirmationNoField = value;
            }
        }
        
        public int OriginalBookingPlatformId {
            get {
                return this.originalBookingPlatformIdField;
            }
            set {
                this.originalBookingPlatformIdField = value;
            }
        }
        
        public int OriginalFulfillmentProviderId {
            get {
                return this.originalFulfillmentProviderIdField;
            }
            set {
                this.originalFulfillmentProviderIdField = value;
            }
        }
        
        public int UniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        public int SystemBOriginalBookingPlatformId {
            get {
                return this.systemBOriginalBookingPlatformIdField;
            }
            set {
                this.systemBOriginalBookingPlatformIdField = value;
            }
        }
        
        public int SystemBOriginalFulfillmentProviderId {
            get {
                return this.systemBOriginalFulfillmentProviderIdField;
            }
            set {
                this.systemBOriginalFulfillmentProviderIdField = value;
            }
        }
        
        public int SystemBUniqueId {
            get {
                return this.systemBUniqueIdField;
            }
            set {
                this.systemBUniqueIdField = value;
            }
        }

        public Address[] PickUpAddress {
            get {
                return this.pickUpAddressField;
            }
            set {
                this.pickUpAddressField = value;
            }
        }
        
        public Address[] DropOffAddress {
            get {
                return this.dropOffAddressField;
            }
            set {
                this.dropOffAddressField = value;
            }
        }
        
        public string MembershipNumber {
            get {
                return this.membershipNumberField;
            }
            set {
                this.membershipNumberField = value;
            }
        }
        
        public string MembershipName {
            get {
                return this.membershipNameField;
            }
            set {
                this.membershipNameField = value;
            }
        }

        public ProvidersPricing ProvidersPricing
        {
            get
            {
                return this.providersPricingField;
            }
            set
            {
                this.providersPricingField = value;
            }
        }

        public int ReasonCode
        {
            get
            {
                return this.reasonCodeField;
            }
            set
            {
                this.reasonCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class IssueLogInfo {
        
        private IssueTypes issueTypeField;
        
        private string messageField;

        private int bookingPlatformIdField;

        private string fulfillmentProviderIdField;

        private System.Guid sourceGUIDField;

        public IssueTypes IssueType {
            get {
                return this.issueTypeField;
            }
            set {
                this.issueTypeField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        public int BookingPlatformId {
            get {
                return this.bookingPlatformIdField;
            }
            set {
                this.bookingPlatformIdField = value;
            }
        }
        
        public string FulfillmentProviderId {
            get {
                return this.fulfillmentProviderIdField;
            }
            set {
                this.fulfillmentProviderIdField = value;
            }
        }
        
        public System.Guid SourceGUID {
            get {
                return this.sourceGUIDField;
            }
            set {
                this.sourceGUIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class Field {
        
        private string displayOrderField;
        
        private string fieldIdField;
        
        private string labelField;
        
        private bool isRequiredField;
        
        public string DisplayOrder {
            get {
                return this.displayOrderField;
            }
            set {
                this.displayOrderField = value;
            }
        }
        
        public string FieldId {
            get {
                return this.fieldIdField;
            }
            set {
                this.fieldIdField = value;
            }
        }
        
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        public bool IsRequired {
            get {
                return this.isRequiredField;
            }
            set {
                this.isRequiredField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class CorporateUDFData {
        
        private Field[] fieldField;
        
        public Field[] Field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class GetCorporateUDFInfoResult {
        
        private Error[] errorsField;
        
        private CorporateUDFData corporateUDFDataField;
        
        public Error[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        public CorporateUDFData CorporateUDFData {
            get {
                return this.corporateUDFDataField;
            }
            set {
                this.corporateUDFDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class GetCorporateUDFInfoRequest {
        
        private System.Guid sourceGUIDField;
        
        private string portalAccountNumberField;
        
        private int fulfillmentProviderIDField;
        
        public System.Guid SourceGUID {
            get {
                return this.sourceGUIDField;
            }
            set {
                this.sourceGUIDField = value;
            }
        }
        
        public string PortalAccountNumber {
            get {
                return this.portalAccountNumberField;
            }
            set {
                this.portalAccountNumberField = value;
            }
        }
        
        public int FulfillmentProviderID {
            get {
                return this.fulfillmentProviderIDField;
            }
            set {
                this.fulfillmentProviderIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class CorporateResponse {
        
        private string guidField;
        
        private Error[] errorsField;
        
        private int corporateIDField;

        private string portalAccountNameField;

        private string portalNameField;

        private string corporateNameField;

        public string Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public Error[] Errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        public int CorporateID {
            get {
                return this.corporateIDField;
            }
            set {
                this.corporateIDField = value;
            }
        }
        
        public string PortalAccountName {
            get {
                return this.portalAccountNameField;
            }
            set {
                this.portalAccountNameField = value;
            }
        }
        
        public string PortalName {
            get {
                return this.portalNameField;
            }
            set {
                this.portalNameField = value;
            }
        }
        
        public string CorporateName {
            get {
                return this.corporateNameField;
            }
            set {
                this.corporateNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class CorporateRequest {
        
        private System.Guid sourceGUIDField;
        
        private string portalAccountNumberField;
        
        public System.Guid SourceGUID {
            get {
                return this.sourceGUIDField;
            }
            set {
                this.sourceGUIDField = value;
            }
        }
        
        public string PortalAccountNumber {
            get {
                return this.portalAccountNumberField;
            }
            set {
                this.portalAccountNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
    public class RouteDetails {
        
        private double totalMilesField;
        
        private int totalMinutesField;
        
        public double TotalMiles {
            get {
                return this.totalMilesField;
            }
            set {
                this.totalMilesField = value;
            }
        }
        
        public int TotalMinutes {
            get {
                return this.totalMinutesField;
            }
            set {
                this.totalMinutesField = value;
            }
        }
    }
}
