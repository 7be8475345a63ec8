/*
 * Defines the vendor reservation record exchanged as XML, its collection, and the RetrieveRes base
 * it extends. RetrieveRes adds retrieve and reservation status to ChangeReservation.
 * MyBizReservation then adds work-queue, action, trip, flight, passenger and payment data as plain
 * get/set properties over private fields. Each of its properties carries [DataMember] and
 * [XmlAttribute], so XmlSerializer writes them as attributes of one MyBizReservation element,
 * while RetrieveRes's two unattributed properties default to child elements.
 * MyBizReservationCollection groups reservations under its own root and can look one up by action
 * type.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Linq;


/*
DO NOT MODIFY ANY CODE IN THIS CLASS!
This class is generated from .xsd schema -
 /Vendor Connect Services 3.0/VendorConnect30Lib/Data/Schema/MyBizReservation.xsd using XSD.exe tool. 
If anything needs to be changed then first modify the xsd, regenerate cs files and
then update this file
*/


namespace JALLALIN.RezLink.BusinessEntities.VendorIntegrationBusinessEntities
{
    /// <summary>
    /// MyBizReservation Class structure
    /// </summary>
    [DataContractAttribute] [XmlRootAttribute]
    public class MyBizReservation : RetrieveRes
    {

        #region Private members
        /// <summary>
        /// Backing fields for the properties below. No property validates or converts, so each
        /// field holds exactly what was last assigned, including null strings.
        /// </summary>
        private int WorkQueueIDField;

        private string ActionTypeField;

        private int ReservationIDField;

        private int AscVendorIDField;

        /// <summary>
        /// DateTime fields are value types, so a reservation never given one still holds
        /// DateTime.MinValue, and XmlSerializer writes that value as an attribute like any other.
        /// </summary>
        private System.DateTime ScheduledActionDateTimeField;

        private System.DateTime OriginalActionDateTimeField;

        private string confNumField;

        private string ProviderCodeField;

        /// <summary>
        /// strDropOfTime, strPickupTime and strReservationdate hold times as text beside the
        /// DateTime fields dropOffTime, pickupTime and reservationDate further down. No code here
        /// copies or parses between them, so setting one leaves the other unchanged.
        /// </summary>
        private string strDropOfTimeField;

        private string strPickupTimeField;

        private string strReservationdateField;

        private string pickupArrivesFromField;

        private string departsToField;

        /// <summary>
        /// unknowCreditCardTypeField is a free string next to the creditCardTypeField enum, and
        /// nothing in this class links the two.
        /// </summary>
        private string unknowCreditCardTypeField;

        private int passengerIDField;

        private string activityField;

        private string tripNotesField;

        private string paymentMethodField;

        private string referencePONumField;

        private string dropOffFlightNumField;

        private string orderedByField;

        /// <summary>
        /// An enum field left unset holds the enum's zero value, and that is what gets written for
        /// a reservation that never had a card type assigned.
        /// </summary>
        private CreditCardTypes creditCardTypeField;

        /// <summary>
        /// Expiry month and year are bare ints with no range check; unset, they are 0.
        /// </summary>
        private int creditCardExprMonthField;

        private int creditCardExprYearField;

        private string creditCardNumberField;

        private string runTypeField;

        private string passengerEmailField;

        private Payment_Type paymentTypeField;

        private string phoneNumberField;

        private int passengerPlusField;

        /// <summary>
        /// passengerNameField is kept apart from the first-name and last-name fields. No property
        /// builds one from the others, so callers must fill each one they need.
        /// </summary>
        private string passengerNameField;

        private string passengerFirstNameField;

        private string passengerLastNameField;

        private string vehicleTypeField;

        private string clientPreferencesField;

        private string dropOffLocationField;

        private string dropOffAirTerminalField;

        private System.DateTime dropOffTimeField;

        private string pickupFlightNumberField;

        private string flightArrivesFromField;

        private string pickupLocationField;

        private System.DateTime reservationDateField;

        private System.DateTime pickupTimeField;

        private string pickupAirTerminalField;
        #endregion

        #region Public Properties

        /// <summary>
        /// Each property from here on pairs [DataMemberAttribute] for data-contract serialization
        /// with an unnamed [XmlAttribute], so XmlSerializer uses the property name. For example,
        /// WorkQueueID = 7 appears as WorkQueueID="7" on the element. Reading returns the field,
        /// and writing stores the value unchecked.
        /// </summary>
        [DataMemberAttribute] [XmlAttribute]
        public int WorkQueueID
        {
            get { return this.WorkQueueIDField; }
            set { this.WorkQueueIDField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string ActionType
        {
            get { return this.ActionTypeField; }
            set { this.ActionTypeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public int ReservationID
        {
            get { return this.ReservationIDField; }
            set { this.ReservationIDField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public int AscVendorID
        {
            get { return this.AscVendorIDField; }
            set { this.AscVendorIDField = value; }
        }
        
        /// <summary>
        /// DateTime attributes are written in xs:dateTime form and must parse back in that form on
        /// deserialization; otherwise XmlSerializer fails for the whole document.
        /// </summary>
        [DataMemberAttribute] [XmlAttribute]
        public System.DateTime ScheduledActionDateTime
        {
            get { return this.ScheduledActionDateTimeField; }
            set { this.ScheduledActionDateTimeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public System.DateTime OriginalActionDateTime
        {
            get { return this.OriginalActionDateTimeField; }
            set { this.OriginalActionDateTimeField = value; }
        }
        
        /// <summary>
        /// The attribute name comes from the property, so it is ConfNum even though the field is
        /// confNumField, and renaming the property changes the XML.
        /// </summary>
        [DataMemberAttribute] [XmlAttribute]
        public string ConfNum
        {
            get { return this.confNumField; }
            set { this.confNumField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string ProviderCode
        {
            get { return this.ProviderCodeField; }
            set { this.ProviderCodeField = value; }
        }
        
        /// <summary>
        /// StrDropOfTime is text only. It is not derived from DropOffTime and is serialized as its
        /// own attribute, so the two can disagree.
        /// </summary>
        [DataMemberAttribute] [XmlAttribute]
        public string StrDropOfTime
        {
            get { return this.strDropOfTimeField; }
            set { this.strDropOfTimeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string StrPickupTime
        {
            get { return this.strPickupTimeField; }
            set { this.strPickupTimeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string StrReservationdate
        {
            get { return this.strReservationdateField; }
            set { this.strReservationdateField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PickupArrivesFrom
        {
            get { return this.pickupArrivesFromField; }
            set { this.pickupArrivesFromField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string DepartsTo
        {
            get { return this.departsToField; }
            set { this.departsToField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string UnknowCreditCardType
        {
            get { return this.unknowCreditCardTypeField; }
            set { this.unknowCreditCardTypeField = value; }
        }
        
        /// <summary>
        /// PassengerID is written even when 0, because an int attribute has no absent state here.
        /// </summary>
        [DataMemberAttribute] [XmlAttribute]
        public int PassengerID
        {
            get { return this.passengerIDField; }
            set { this.passengerIDField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string Activity
        {
            get { return this.activityField; }
            set { this.activityField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string TripNotes
        {
            get { return this.tripNotesField; }
            set { this.tripNotesField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PaymentMethod
        {
            get { return this.paymentMethodField; }
            set { this.paymentMethodField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string ReferencePONum
        {
            get { return this.referencePONumField; }
            set { this.referencePONumField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string DropOffFlightNum
        {
            get { return this.dropOffFlightNumField; }
            set { this.dropOffFlightNumField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string OrderedBy
        {
            get { return this.orderedByField; }
            set { this.orderedByField = value; }
        }
        
        /// <summary>
        /// XmlSerializer writes the enum member's name as the attribute value. An int cast that
        /// matches no member of CreditCardTypes cannot be written and makes serialization fail.
        /// </summary>
        [DataMemberAttribute] [XmlAttribute]
        public CreditCardTypes CreditCardType
        {
            get { return this.creditCardTypeField; }
            set { this.creditCardTypeField = value; }
        }
        
        /// <summary>
        /// Month and year are written as separate int attributes, and a month such as 13 passes
        /// through unchecked.
        /// </summary>
        [DataMemberAttribute] [XmlAttribute]
        public int CreditCardExprMonth
        {
            get { return this.creditCardExprMonthField; }
            set { this.creditCardExprMonthField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public int CreditCardExprYear
        {
            get { return this.creditCardExprYearField; }
            set { this.creditCardExprYearField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string CreditCardNumber
        {
            get { return this.creditCardNumberField; }
            set { this.creditCardNumberField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string RunType
        {
            get { return this.runTypeField; }
            set { this.runTypeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PassengerEmail
        {
            get { return this.passengerEmailField; }
            set { this.passengerEmailField = value; }
        }
        
       /// <summary>
       /// PaymentType follows the same enum rules as CreditCardType, using the member names of
       /// Payment_Type.
       /// </summary>
       [DataMemberAttribute] [XmlAttribute]
        public Payment_Type  PaymentType
        {
            get { return this.paymentTypeField; }
            set { this.paymentTypeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PhoneNumber
        {
            get { return this.phoneNumberField; }
            set { this.phoneNumberField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public int PassengerPlus
        {
            get { return this.passengerPlusField; }
            set { this.passengerPlusField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PassengerName
        {
            get { return this.passengerNameField; }
            set { this.passengerNameField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PassengerFirstName
        {
            get { return this.passengerFirstNameField; }
            set { this.passengerFirstNameField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PassengerLastName
        {
            get { return this.passengerLastNameField; }
            set { this.passengerLastNameField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string VehicleType
        {
            get { return this.vehicleTypeField; }
            set { this.vehicleTypeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string ClientPreferences
        {
            get { return this.clientPreferencesField; }
            set { this.clientPreferencesField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string DropOffLocation
        {
            get { return this.dropOffLocationField; }
            set { this.dropOffLocationField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string DropOffAirTerminal
        {
            get { return this.dropOffAirTerminalField; }
            set { this.dropOffAirTerminalField = value; }
        }
        
        /// <summary>
        /// DropOffTime, ReservationDate and PickupTime are the DateTime forms; the Str* properties
        /// above are written alongside them as separate attributes.
        /// </summary>
        [DataMemberAttribute] [XmlAttribute]
        public System.DateTime DropOffTime
        {
            get { return this.dropOffTimeField; }
            set { this.dropOffTimeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PickupFlightNumber
        {
            get { return this.pickupFlightNumberField; }
            set { this.pickupFlightNumberField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string FlightArrivesFrom
        {
            get { return this.flightArrivesFromField; }
            set { this.flightArrivesFromField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PickupLocation
        {
            get { return this.pickupLocationField; }
            set { this.pickupLocationField = value; }
        }
       
        [DataMemberAttribute] [XmlAttribute]
        public System.DateTime ReservationDate
        {
            get { return this.reservationDateField; }
            set { this.reservationDateField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public System.DateTime PickupTime
        {
            get { return this.pickupTimeField; }
            set { this.pickupTimeField = value; }
        }
        
        [DataMemberAttribute] [XmlAttribute]
        public string PickupAirTerminal
        {
            get { return this.pickupAirTerminalField; }
            set { this.pickupAirTerminalField = value; }
        }

        #endregion
    }

    /// <summary>
    /// Collection of reservations serialized under a MyBizReservationCollection root with an empty
    /// namespace. The int indexer and Add come from Collection&lt;T&gt;.
    /// </summary>
    [Serializable]
    [CollectionDataContractAttribute]
    [XmlRootAttribute(ElementName = "MyBizReservationCollection", Namespace = "")]
    public class MyBizReservationCollection : Collection<MyBizReservation>
    {
          /// <summary>
          /// String indexer that finds the one reservation whose ActionType equals the key,
          /// ignoring case under the current culture. It is an overload beside
          /// Collection&lt;T&gt;'s int indexer, so res[0] still reads by position while
          /// res["cancel"] searches.
          /// </summary>
          public MyBizReservation this[string actionType]
        {
            // Where scans every item, and SingleOrDefault returns null for no match and throws
            // InvalidOperationException for two or more. With items Cancel and Modify, ["CANCEL"]
            // gives the first, ["Book"] gives null, and two Cancel entries throw. A null key
            // matches items whose ActionType is null, and a null item in the collection makes the
            // lookup throw NullReferenceException.
            get { return this.Where(res => string.Equals(res.ActionType, actionType, StringComparison.CurrentCultureIgnoreCase)).SingleOrDefault(); }
            // The setter is private and empty, so outside code cannot assign through this indexer,
            // and an assignment from inside the class has no effect.
            private set { }
        }
    }

    /// <summary>
    /// Base of MyBizReservation that adds retrieve and reservation status to ChangeReservation. Its
    /// properties carry no serialization attributes, so XmlSerializer writes them as child elements
    /// named RetrieveStatus and ReservationStatus rather than as attributes.
    /// </summary>
    public class RetrieveRes : ChangeReservation
    {

        #region Private members

        /// <summary>
        /// Unset status fields hold the zero value of Retrieve_Status and ResStatus.
        /// </summary>
        private Retrieve_Status retrieveStatusField;

        private ResStatus reservationStatusField;
        #endregion

        #region Public Members

        public Retrieve_Status RetrieveStatus
        {
            get { return this.retrieveStatusField; }
            set { this.retrieveStatusField = value; }
        }

        public ResStatus ReservationStatus
        {
            get { return this.reservationStatusField; }
            set { this.reservationStatusField = value; }
        }

        #endregion
    }
}
