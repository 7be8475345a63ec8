using System;

namespace SelmeTor.DaldaTia
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class VendorInfoRequest
  {
    private string corporateCodeField;
    private System.Guid sourceGUIDField;
    private VendorRelations vendorRelationField;
    private MessageTypes messageTypeField;
    private VehicleTypes vehicleTypeField;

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

    public VehicleTypes VehicleType
    {
      get
      {
        return this.vehicleTypeField;
      }
      set
      {
        this.vehicleTypeField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class ProfileTripResponse
  {
    private bool isReturnTripField;
    private System.Guid sourceGUIDField;
    private int reservationNoField;
    private string confirmationNoField;
    private int bookingPlatformIDField;
    private MessageTypes messageTypeField;
    private Status tripStatusField;
    private System.DateTime tripStartDateField;
    private string vendorNameField;
    private string vendorPhoneNoField;
    private Error[] errorsField;
    private int providerIDField;
    private int purposeOfRideIDField;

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

    public int BookingPlatformID
    {
      get
      {
        return this.bookingPlatformIDField;
      }
      set
      {
        this.bookingPlatformIDField = value;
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

    public Status TripStatus
    {
      get
      {
        return this.tripStatusField;
      }
      set
      {
        this.tripStatusField = value;
      }
    }

    public System.DateTime TripStartDate
    {
      get
      {
        return this.tripStartDateField;
      }
      set
      {
        this.tripStartDateField = value;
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

    public string VendorPhoneNo
    {
      get
      {
        return this.vendorPhoneNoField;
      }
      set
      {
        this.vendorPhoneNoField = value;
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

    public int ProviderID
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
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class Error
  {
    private int errorCodeField;
    private string descriptionField;

    public int ErrorCode
    {
      get
      {
        return this.errorCodeField;
      }
      set
      {
        this.errorCodeField = value;
      }
    }

    public string Description
    {
      get
      {
        return this.descriptionField;
      }
      set
      {
        this.descriptionField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class ProfileTripRequest
  {
    private System.Guid sourceGUIDField;
    private int profileIDField;
    private System.DateTime tripStartDateField;
    private System.DateTime tripEndDateField;
    private Status tripStatusField;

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

    public int ProfileID
    {
      get
      {
        return this.profileIDField;
      }
      set
      {
        this.profileIDField = value;
      }
    }

    public System.DateTime TripStartDate
    {
      get
      {
        return this.tripStartDateField;
      }
      set
      {
        this.tripStartDateField = value;
      }
    }

    public System.DateTime TripEndDate
    {
      get
      {
        return this.tripEndDateField;
      }
      set
      {
        this.tripEndDateField = value;
      }
    }

    public Status TripStatus
    {
      get
      {
        return this.tripStatusField;
      }
      set
      {
        this.tripStatusField = value;
      }
    }
  }



  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class OutOfPolicyReasonInfo
  {
    private int corporateIdField;
    private int portalIdField;
    private int reasonCodeField;
    private string reasonDescriptionField;

    public int CorporateId
    {
      get
      {
        return this.corporateIdField;
      }
      set
      {
        this.corporateIdField = value;
      }
    }

    public int PortalId
    {
      get
      {
        return this.portalIdField;
      }
      set
      {
        this.portalIdField = value;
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

    public string ReasonDescription
    {
      get
      {
        return this.reasonDescriptionField;
      }
      set
      {
        this.reasonDescriptionField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class ServiceAvailable
  {
    private int serviceIdField;
    private int travelPolicyIdField;
    private bool isAvailableField;
    private bool allowBookingField;
    private string serviceNameField;

    public int ServiceId
    {
      get
      {
        return this.serviceIdField;
      }
      set
      {
        this.serviceIdField = value;
      }
    }

    public int TravelPolicyId
    {
      get
      {
        return this.travelPolicyIdField;
      }
      set
      {
        this.travelPolicyIdField = value;
      }
    }

    public bool IsAvailable
    {
      get
      {
        return this.isAvailableField;
      }
      set
      {
        this.isAvailableField = value;
      }
    }

    public bool AllowBooking
    {
      get
      {
        return this.allowBookingField;
      }
      set
      {
        this.allowBookingField = value;
      }
    }

    public string ServiceName
    {
      get
      {
        return this.serviceNameField;
      }
      set
      {
        this.serviceNameField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class TravelPolicyResponse
  {
    private Error[] errorsField;
    private ServiceAvailable[] serviceAvailableField;
    private OutOfPolicyReasonInfo[] outOfPolicyReasonField;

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

    public ServiceAvailable[] ServiceAvailable
    {
      get
      {
        return this.serviceAvailableField;
      }
      set
      {
        this.serviceAvailableField = value;
      }
    }

    public OutOfPolicyReasonInfo[] OutOfPolicyReason
    {
      get
      {
        return this.outOfPolicyReasonField;
      }
      set
      {
        this.outOfPolicyReasonField = value;
      }
    }
  }


  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class TravelPolicyRequest
  {
    private System.Guid sourceGUIDField;
    private int corporateIdField;
    private int portalIdField;
    private int levelIdField;
    private string userNameField;
    private int travelPolicyIdField;
    private string corporateCodeField;
    private BookGuidelines bookingGuidelinesField;
    private decimal estimatedCostBufferField;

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

    public int CorporateId
    {
      get
      {
        return this.corporateIdField;
      }
      set
      {
        this.corporateIdField = value;
      }
    }

    public int PortalId
    {
      get
      {
        return this.portalIdField;
      }
      set
      {
        this.portalIdField = value;
      }
    }

    public int LevelId
    {
      get
      {
        return this.levelIdField;
      }
      set
      {
        this.levelIdField = value;
      }
    }

    public string UserName
    {
      get
      {
        return this.userNameField;
      }
      set
      {
        this.userNameField = value;
      }
    }

    public int TravelPolicyId
    {
      get
      {
        return this.travelPolicyIdField;
      }
      set
      {
        this.travelPolicyIdField = value;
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

    public BookGuidelines BookingGuidelines
    {
      get
      {
        return this.bookingGuidelinesField;
      }
      set
      {
        this.bookingGuidelinesField = value;
      }
    }

    public decimal EstimatedCostBuffer
    {
      get
      {
        return this.estimatedCostBufferField;
      }
      set
      {
        this.estimatedCostBufferField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class FlightInfo
  {
    private string arrivalTerminalField;
    private string departureAirportField;
    private string departureAirportCountryField;
    private string arrivalAirportField;
    private string arrivalAirportCountryField;
    private System.DateTime departureDateTimeField;
    private System.DateTime arrivalDateTimeField;
    private string departureTerminalField;
    private string airlineField;
    private string flightNumberField;
    private Error[] errorsField;

    public string ArrivalTerminal
    {
      get
      {
        return this.arrivalTerminalField;
      }
      set
      {
        this.arrivalTerminalField = value;
      }
    }

    public string DepartureAirport
    {
      get
      {
        return this.departureAirportField;
      }
      set
      {
        this.departureAirportField = value;
      }
    }

    public string DepartureAirportCountry
    {
      get
      {
        return this.departureAirportCountryField;
      }
      set
      {
        this.departureAirportCountryField = value;
      }
    }

    public string ArrivalAirport
    {
      get
      {
        return this.arrivalAirportField;
      }
      set
      {
        this.arrivalAirportField = value;
      }
    }

    public string ArrivalAirportCountry
    {
      get
      {
        return this.arrivalAirportCountryField;
      }
      set
      {
        this.arrivalAirportCountryField = value;
      }
    }

    public System.DateTime DepartureDateTime
    {
      get
      {
        return this.departureDateTimeField;
      }
      set
      {
        this.departureDateTimeField = value;
      }
    }

    public System.DateTime ArrivalDateTime
    {
      get
      {
        return this.arrivalDateTimeField;
      }
      set
      {
        this.arrivalDateTimeField = value;
      }
    }

    public string DepartureTerminal
    {
      get
      {
        return this.departureTerminalField;
      }
      set
      {
        this.departureTerminalField = value;
      }
    }

    public string Airline
    {
      get
      {
        return this.airlineField;
      }
      set
      {
        this.airlineField = value;
      }
    }

    public string FlightNumber
    {
      get
      {
        return this.flightNumberField;
      }
      set
      {
        this.flightNumberField = value;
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
  public class FlightInfoRequest
  {
    private System.Guid sourceGUIDField;
    private string airlineField;
    private string airportField;
    private bool arrivalField;
    private System.DateTime flightDateTimeField;
    private string flightNumberField;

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

    public string Airline
    {
      get
      {
        return this.airlineField;
      }
      set
      {
        this.airlineField = value;
      }
    }

    public string Airport
    {
      get
      {
        return this.airportField;
      }
      set
      {
        this.airportField = value;
      }
    }

    public bool Arrival
    {
      get
      {
        return this.arrivalField;
      }
      set
      {
        this.arrivalField = value;
      }
    }

    public System.DateTime FlightDateTime
    {
      get
      {
        return this.flightDateTimeField;
      }
      set
      {
        this.flightDateTimeField = value;
      }
    }

    public string FlightNumber
    {
      get
      {
        return this.flightNumberField;
      }
      set
      {
        this.flightNumberField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class BillingOptionsResponse
  {
    private Error[] errorsField;
    private bool isCostCenterField;
    private bool isProjectCodeField;
    private bool isCreditCardField;
    private string[] creditCardTypesField;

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

    public bool IsCostCenter
    {
      get
      {
        return this.isCostCenterField;
      }
      set
      {
        this.isCostCenterField = value;
      }
    }

    public bool IsProjectCode
    {
      get
      {
        return this.isProjectCodeField;
      }
      set
      {
        this.isProjectCodeField = value;
      }
    }

    public bool IsCreditCard
    {
      get
      {
        return this.isCreditCardField;
      }
      set
      {
        this.isCreditCardField = value;
      }
    }

    public string[] CreditCardTypes
    {
      get
      {
        return this.creditCardTypesField;
      }
      set
      {
        this.creditCardTypesField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class BillingOptionsRequest
  {
    private System.Guid sourceGUIDField;
    private int pricingUniqueIdField;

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
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class RateRideQuery
  {
    private int idField;
    private string confirmationNoField;
    private string quetionField;
    private string answerField;

    public int Id
    {
      get
      {
        return this.idField;
      }
      set
      {
        this.idField = value;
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

    public string Quetion
    {
      get
      {
        return this.quetionField;
      }
      set
      {
        this.quetionField = value;
      }
    }

    public string Answer
    {
      get
      {
        return this.answerField;
      }
      set
      {
        this.answerField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class RatingInfo
  {
    private int idField;
    private int fulfillmentProviderIdField;
    private string confirmationNoField;
    private RateRideType ratingField;
    private RateRideQuery[] ratingQueryField;
    private System.Guid sourceGUIDField;
    private string vehicleTypeField;
    private int serviceTypeIdField;
    private bool isRatingField;

    public int Id
    {
      get
      {
        return this.idField;
      }
      set
      {
        this.idField = value;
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

    public RateRideType Rating
    {
      get
      {
        return this.ratingField;
      }
      set
      {
        this.ratingField = value;
      }
    }

    public RateRideQuery[] RatingQuery
    {
      get
      {
        return this.ratingQueryField;
      }
      set
      {
        this.ratingQueryField = value;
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

    public string VehicleType
    {
      get
      {
        return this.vehicleTypeField;
      }
      set
      {
        this.vehicleTypeField = value;
      }
    }

    public int ServiceTypeId
    {
      get
      {
        return this.serviceTypeIdField;
      }
      set
      {
        this.serviceTypeIdField = value;
      }
    }

    public bool IsRating
    {
      get
      {
        return this.isRatingField;
      }
      set
      {
        this.isRatingField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class CancelResponse
  {
    private Error[] errorsField;
    private bool cancelSuccessfulField;
    private Charge chargesField;
    private string cancelConfirmationNumberField;
    private string originalConfirmationNoField;
    private int bookingPlatformIdField;
    private int fulfillmentProviderIdField;
    private long soapRequestIDField;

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

    public bool CancelSuccessful
    {
      get
      {
        return this.cancelSuccessfulField;
      }
      set
      {
        this.cancelSuccessfulField = value;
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

    public string CancelConfirmationNumber
    {
      get
      {
        return this.cancelConfirmationNumberField;
      }
      set
      {
        this.cancelConfirmationNumberField = value;
      }
    }

    public string OriginalConfirmationNo
    {
      get
      {
        return this.originalConfirmationNoField;
      }
      set
      {
        this.originalConfirmationNoField = value;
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
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class Charge
  {
    private decimal lateNightHolidaySurchargeField;
    private decimal customerServiceChargeField;
    private decimal airportFeesField;
    private decimal sTCField;
    private decimal parkingField;
    private decimal tollsField;
    private decimal gratuityField;
    private decimal baseField;
    private decimal adminField;
    private decimal taxField;
    private decimal totalField;
    private bool discountedField;
    private decimal discountField;

    public decimal LateNightHolidaySurcharge
    {
      get
      {
        return this.lateNightHolidaySurchargeField;
      }
      set
      {
        this.lateNightHolidaySurchargeField = value;
      }
    }

    public decimal CustomerServiceCharge
    {
      get
      {
        return this.customerServiceChargeField;
      }
      set
      {
        this.customerServiceChargeField = value;
      }
    }

    public decimal AirportFees
    {
      get
      {
        return this.airportFeesField;
      }
      set
      {
        this.airportFeesField = value;
      }
    }

    public decimal STC
    {
      get
      {
        return this.sTCField;
      }
      set
      {
        this.sTCField = value;
      }
    }

    public decimal Parking
    {
      get
      {
        return this.parkingField;
      }
      set
      {
        this.parkingField = value;
      }
    }

    public decimal Tolls
    {
      get
      {
        return this.tollsField;
      }
      set
      {
        this.tollsField = value;
      }
    }

    public decimal Gratuity
    {
      get
      {
        return this.gratuityField;
      }
      set
      {
        this.gratuityField = value;
      }
    }

    public decimal Base
    {
      get
      {
        return this.baseField;
      }
      set
      {
        this.baseField = value;
      }
    }

    public decimal Admin
    {
      get
      {
        return this.adminField;
      }
      set
      {
        this.adminField = value;
      }
    }

    public decimal Tax
    {
      get
      {
        return this.taxField;
      }
      set
      {
        this.taxField = value;
      }
    }

    public decimal Total
    {
      get
      {
        return this.totalField;
      }
      set
      {
        this.totalField = value;
      }
    }

    public bool Discounted
    {
      get
      {
        return this.discountedField;
      }
      set
      {
        this.discountedField = value;
      }
    }

    public decimal Discount
    {
      get
      {
        return this.discountField;
      }
      set
      {
        this.discountField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class PurposeOfRideResponse
  {
    private int purposeOfRideIdField;
    private string purposeOfRideNameField;
    private Error[] errorsField;

    public int PurposeOfRideId
    {
      get
      {
        return this.purposeOfRideIdField;
      }
      set
      {
        this.purposeOfRideIdField = value;
      }
    }

    public string PurposeOfRideName
    {
      get
      {
        return this.purposeOfRideNameField;
      }
      set
      {
        this.purposeOfRideNameField = value;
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
  public class PurposeOfRideRequest
  {
    private System.Guid sourceGUIDField;
    private string corporateCodeField;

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
  public class UserDefined
  {
    private string fieldIdField;
    private string valueField;

    public string FieldId
    {
      get
      {
        return this.fieldIdField;
      }
      set
      {
        this.fieldIdField = value;
      }
    }

    public string Value
    {
      get
      {
        return this.valueField;
      }
      set
      {
        this.valueField = value;
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class BookingRequest
  {
    private int originalReservationIdField;
    private int systemBOriginalReservationIdField;
    private System.Guid sourceGUIDField;
    private BillingInfo billingInformationField;
    private Passenger[] passengerInformationField;
    private Booker bookerInformationField;
    private LimoTaxi[] limoTaxiInformationField;
    private Parking[] parkingInformationField;
    private CarRental[] carRentalInformationField;
    private decimal extraAdminChargeField;
    private int reasonCodeField;
    private long soapRequestIDField;
    private System.DateTime soapRequestDateTimeField;
    private string corporateCodeField;
    private UserDefined[] userDefinedUDFField;
    private string pNRLocatorField;
    private string sineField;
    private string pccField;

    public int OriginalReservationId
    {
      get
      {
        return this.originalReservationIdField;
      }
      set
      {
        this.originalReservationIdField = value;
      }
    }

    public int SystemBOriginalReservationId
    {
      get
      {
        return this.systemBOriginalReservationIdField;
      }
      set
      {
        this.systemBOriginalReservationIdField = value;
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

    public Passenger[] PassengerInformation
    {
      get
      {
        return this.passengerInformationField;
      }
      set
      {
        this.passengerInformationField = value;
      }
    }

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

    public LimoTaxi[] LimoTaxiInformation
    {
      get
      {
        return this.limoTaxiInformationField;
      }
      set
      {
        this.limoTaxiInformationField = value;
      }
    }

    public Parking[] ParkingInformation
    {
      get
      {
        return this.parkingInformationField;
      }
      set
      {
        this.parkingInformationField = value;
      }
    }

    public CarRental[] CarRentalInformation
    {
      get
      {
        return this.carRentalInformationField;
      }
      set
      {
        this.carRentalInformationField = value;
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

    public UserDefined[] UserDefinedUDF
    {
      get
      {
        return this.userDefinedUDFField;
      }
      set
      {
        this.userDefinedUDFField = value;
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
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.daldatia.com/daldatia")]
  public class BillingInfo
  {
    private string cardNameField;
    private string cardNumberField;
    private string cardTypeField;
    private string cardExpiresField;
    private string cardValidFromField;
    private string cardCVVField;
    private Address billingAddressField;

    public string CardName
    {
      get
      {
        return this.cardNameField;
      }
      set
      {
        this.cardNameField = value;
      }
    }

    public string CardNumber
    {
      get
      {
        return this.cardNumberField;
      }
      set
      {
        this.cardNumberField = value;
      }
    }

    public string CardType
    {
      get
      {
        return this.cardTypeField;
      }
      set
      {
        this.cardTypeField = value;
      }
    }

    public string CardExpires
    {
      get
      {
        return this.cardExpiresField;
      }
      set
      {
        this.cardExpiresField = value;
      }
    }

    public string CardValidFrom
    {
      get
      {
        return this.cardValidFromField;
      }
      set
      {
        this.cardValidFromField = value;
      }
    }

    public string CardCVV
    {
      get
      {
        return this.cardCVVField;
      }
      set
      {
        this.cardCVVField = value;
      }
    }

    public Address BillingAddress
    {
      get
      {
        return this.billingAddressField;
      }
      set
      {
        this.billingAddressField = value;
      }
    }
  }
}
