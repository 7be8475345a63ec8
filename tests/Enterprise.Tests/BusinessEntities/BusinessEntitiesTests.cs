/*
 * Tests the business entities by writing values out and reading them back, and by calling their
 * methods directly. The areas covered are XML serialization through XmlSerializerDeserializer and
 * the entities' own ToXmlString, DataContractSerializer round trips, settings lookup by service
 * and key, profile validation, response status, grouping of document types, ToString and property
 * change notification. XmlTests chains three private helpers so that each value is parsed by the
 * same serializer that wrote it. Settings builds a new collection on every call, so no test shares
 * mutable state with another.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.DTO;
using JALLALIN.RezLink.Serialization;
using Xunit;
using CustomerType = JALLALIN.RezLink.BusinessEntities.CustomerType;
using DocumentType = JALLALIN.RezLink.BusinessEntities.VendorDocumentType;

namespace Enterprise.Tests.BusinessEntities
{
    public class XmlTests
    {
        [Fact]
        public void EntityWritesToXmlAndReadsBack()
        {
            Charges charge = new Charges { ActiveFlag = false, ReservationChargesID = 42 };

            string xml = XmlSerializerDeserializer.GetSerializedXmlString(charge).ToString();
            Charges back = (Charges)XmlSerializerDeserializer.GetDeserializedObject(typeof(Charges), xml);

            // The ID must appear as an XML attribute holding 42, and it must be read back into the
            // property.
            Assert.Contains("ReservationChargesID=\"42\"", xml);
            Assert.Equal(42, back.ReservationChargesID);
            Assert.False(back.ActiveFlag);
            // The enum property is expected as a child element whose text is the member name.
            Assert.Contains("<ProviderStatus>InPosition</ProviderStatus>", XmlSerializerDeserializer.GetSerializedXmlString(
                new FlightBridgeConfirmationRequest { ProviderStatus = FlightBridgeProviderStatus.InPosition }).ToString());
        }

        [Fact]
        public void NullableValuesWriteToXmlAndReadBack()
        {
            DateTime stamp = new DateTime(2024, 5, 1, 8, 30, 0);
            // The XML written by ToXmlString is parsed by GetDeserializedObject, so both must
            // agree on the format.
            string trip = new AppTripRequest { StateTimeStamp = stamp }.ToXmlString();
            string user = new OnlineUserRegistrationRequest { CustomerType = CustomerType.Pilot }.ToXmlString();

            Assert.Equal(stamp, ReadXml<AppTripRequest>(trip).StateTimeStamp);
            Assert.Equal(CustomerType.Pilot, ReadXml<OnlineUserRegistrationRequest>(user).CustomerType);
            // A default AppTripRequest leaves StateTimeStamp null, and after the round trip it
            // must still be null, not a default date.
            Assert.Null(ReadXml<AppTripRequest>(new AppTripRequest().ToXmlString()).StateTimeStamp);
            // ExpirationDate is checked both with a value and as null through
            // GetSerializedXmlString.
            Assert.Equal(stamp, ReadXmlBack(new DocumentUploadRequest { ExpirationDate = stamp }).ExpirationDate);
            Assert.Null(ReadXmlBack(new DocumentUploadRequest { ExpirationDate = null }).ExpirationDate);
        }

        [Fact]
        public void NewVendorAndCustomerCreateAndUpdateAddressAsDeclared()
        {
            // Round-tripping fresh instances checks that the values they start with survive the
            // XML.
            VendorInfo vendor = ReadXmlBack(new VendorInfo());
            CustomerInfo customer = ReadXmlBack(new CustomerInfo());

            // Packs the four short flags into one array so a single assertion compares them in
            // order: vendor create, vendor update, customer create, customer update.
            Assert.Equal(new short[] { 1, 1, 1, 1 }, new[] { vendor.CreateAddress, vendor.UpdateIfExists, customer.CreateAddress, customer.UpdateIfExists });
        }

        [Fact]
        public void PropertyBagEntitiesReadBackThroughDataContract()
        {
            Survey survey = ReadDataContract(new Survey { SurveyID = 3, SurveyTitle = "Ride" });

            Assert.Equal(3, survey.SurveyID);
            Assert.Equal("Ride", survey.SurveyTitle);
            // IsSuccessful is read after deserialization, so it must follow from the StatusCode
            // that was restored.
            Assert.True(ReadDataContract(new BaseResponse { StatusCode = BaseResponse.StatusCodeSuccess }).IsSuccessful);
        }

        /// <summary>
        /// Casts the result to T; a result of another type throws InvalidCastException and fails
        /// the test.
        /// </summary>
        private static T ReadXml<T>(string xml)
        {
            return (T)XmlSerializerDeserializer.GetDeserializedObject(typeof(T), xml);
        }

        /// <summary>
        /// Returns a new instance holding only what survived the XML text, not the object passed
        /// in.
        /// </summary>
        private static T ReadXmlBack<T>(T value)
        {
            return ReadXml<T>(XmlSerializerDeserializer.GetSerializedXmlString(value).ToString());
        }

        private static T ReadDataContract<T>(T value)
        {
            // One serializer for T both writes and reads, so both sides use the same contract.
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, value);
            // Rewinds the stream; after WriteObject the position is past the written data, and
            // ReadObject would find nothing to read.
            stream.Position = 0;
            return (T)serializer.ReadObject(stream);
        }

        [Fact]
        public void CollectionWritesToXmlAndReadsBack()
        {
            ZalreTorAppSettingsCollection settings = new ZalreTorAppSettingsCollection();
            settings.Add(new ZalreTorAppSettings { AppSettingsID = 7, ServiceName = "FlightQueryService", Key = "Url", Value = "local" });

            string xml = settings.ToXmlString();
            var back = (ZalreTorAppSettingsCollection)XmlSerializerDeserializer.GetDeserializedObject(typeof(ZalreTorAppSettingsCollection), xml);

            // The root element is named after the collection type.
            Assert.StartsWith("<ZalreTorAppSettingsCollection>", xml);
            // Assert.Single fails unless exactly one item comes back, then returns that item so
            // its Value can be checked.
            Assert.Equal("local", Assert.Single(back).Value);
        }

        [Fact]
        public void DeserializersReadTheirXml()
        {
            // The static ConvertToObject parses the string; the nested record must become one
            // VendorInformations entry with VENDORID V1.
            CustomerVendorUpdate update = CustomerVendorUpdate.ConvertToObject(
                "<CustomerVendorUpdate><VendorInformations><taUpdateCreateVendorRcd><VENDORID>V1</VENDORID></taUpdateCreateVendorRcd></VendorInformations></CustomerVendorUpdate>");
            // ConvertXMLToRideStatusCollection is an instance method, called here on a new empty
            // collection, and its return value is used.
            RideStatusCollection rides = new RideStatusCollection().ConvertXMLToRideStatusCollection(
                "<RideStatusCollection><RideStatusObject StatusAction=\"3\" ReservationID=\"R9\" /></RideStatusCollection>");

            Assert.Equal("V1", Assert.Single(update.VendorInformations).VENDORID);
            RideStatusObject ride = Assert.Single(rides);
            // The StatusAction attribute value 3 must appear in the Action property.
            Assert.Equal(3, ride.Action);
            Assert.Equal("R9", ride.ReservationID);
        }

        [Fact]
        public void DocProcessParametersAreParsedAndEmptyGivesNull()
        {
            DocProcess process = new DocProcess { Parameters = "<Parameters><Parameter Name=\"a\" /></Parameters>" };

            Assert.Equal("Parameters", process.GetParameterXML().Name.LocalName);
            // An empty Parameters string gives null rather than an exception.
            Assert.Null(new DocProcess { Parameters = "" }.GetParameterXML());
        }
    }

    public class SettingsAndRulesTests
    {
        private static ZalreTorAppSettingsCollection Settings()
        {
            // Both entries use the key Timeout under different services, so a lookup has to tell
            // the services apart.
            return new ZalreTorAppSettingsCollection(new List<ZalreTorAppSettings>
            {
                new ZalreTorAppSettings { ServiceName = "FlightQueryService", Key = "Timeout", Value = "30" },
                new ZalreTorAppSettings { ServiceName = "MailService", Key = "Timeout", Value = "5" }
            });
        }

        [Fact]
        public void SettingsAreLookedUpByServiceAndKey()
        {
            ZalreTorAppSettingsCollection settings = Settings();

            // With only a key, both GetValue and GetServiceValue return "30" from the
            // FlightQueryService entry. The two-argument GetValue picks "5" from MailService.
            Assert.Equal("30", settings.GetValue("Timeout"));
            Assert.Equal("30", settings.GetServiceValue("Timeout"));
            Assert.Equal("5", settings.GetValue("MailService", "Timeout"));
        }

        [Fact]
        public void MissingSettingKeyThrows()
        {
            // An absent key throws KeyNotFoundException from both overloads rather than returning
            // null.
            Assert.Throws<KeyNotFoundException>(() => Settings().GetValue("Missing"));
            Assert.Throws<KeyNotFoundException>(() => Settings().GetValue("MailService", "Missing"));
        }

        [Fact]
        public void ProfileValidationRejectsUnknownScenarioAndNegativeAccount()
        {
            // An AccountID of 5501 is expected to pass all four listed ProfileType scenarios.
            ReservationInterestedParties party = new ReservationInterestedParties { AccountID = 5501 };

            Assert.All(new[] { ProfileType.AccountPax, ProfileType.BillingAgent, ProfileType.Pilot, ProfileType.AccountBookingAgent },
                scenario => Assert.True(party.ValidateUserProfileDetails(scenario)));
            Assert.False(party.ValidateUserProfileDetails("Unknown"));
            // The same object with AccountID -1 must fail a scenario that passed before.
            party.AccountID = -1;
            Assert.False(party.ValidateUserProfileDetails(ProfileType.AccountPax));
        }

        [Fact]
        public void ResponseIsSuccessfulOnlyForStatus00()
        {
            Assert.True(new BaseResponse { StatusCode = BaseResponse.StatusCodeSuccess }.IsSuccessful);
            // Any code other than StatusCodeSuccess, here "99", gives false.
            Assert.False(new BaseResponse { StatusCode = "99" }.IsSuccessful);
        }

        [Fact]
        public void DocumentTypesAreGroupedByCategory()
        {
            // Four types in three categories: one chauffeur, two vehicle and one company.
            var response = new VendorDocumentCategoryListResponse(new List<DocumentType>
            {
                new DocumentType { VendorDocumentID = 1, DocumentType = "Licence", DocumentCategory = VendorDocumentCategoryListResponse.Category_Chauffeur },
                new DocumentType { VendorDocumentID = 2, DocumentType = "Registration", DocumentCategory = VendorDocumentCategoryListResponse.Category_Vehicle },
                new DocumentType { VendorDocumentID = 3, DocumentType = "Insurance", DocumentCategory = VendorDocumentCategoryListResponse.Category_Vehicle },
                new DocumentType { VendorDocumentID = 4, DocumentType = "Permit", DocumentCategory = VendorDocumentCategoryListResponse.Category_Company }
            });

            // Groups come back in the order chauffeur, vehicle, company. The int VendorDocumentID
            // values 2 and 3 appear as string IDs in the vehicle group.
            Assert.Equal(3, response.Data.Count);
            Assert.Equal(VendorDocumentCategory.DriverList, response.Data[0].AppliesTo);
            Assert.Equal(VendorDocumentCategory.VehicleList, response.Data[1].AppliesTo);
            Assert.Equal(new[] { "2", "3" }, response.Data[1].Types.ConvertAll(t => t.ID));
            // The company group has no AppliesTo value.
            Assert.Null(response.Data[2].AppliesTo);
        }

        [Fact]
        public void VerifiedAddressListsItsProperties()
        {
            string text = new VerifiedAddress { AddressName = "Home", AddressLine1 = "1 Main St" }.ToString();

            // ToString writes each property as "Name: value" and joins the pairs with ", ". The
            // unset AddressLine2 shows nothing after its colon.
            Assert.StartsWith("AddressName: Home, AddressLine1: 1 Main St, AddressLine2: ,", text);
        }
    }

    public class NotificationTests
    {
        [Fact]
        public void EntitiesRaisePropertyChangedForTheSetProperty()
        {
            // Both handlers add to one list, so its order shows the order in which events fired
            // across the two objects.
            var changed = new List<string>();
            ZalreTorAppSettings setting = new ZalreTorAppSettings();
            GraphAPIRequest request = new GraphAPIRequest();
            setting.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            request.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            setting.Key = "k";
            // Setting the same value a second time must not raise the event again, so each name is
            // recorded only once.
            setting.Key = "k";
            request.FirstName = "Ann";
            request.FirstName = "Ann";

            // Exactly Key and then FirstName are expected, one event for each object.
            Assert.Equal(new[] { "Key", "FirstName" }, changed);
            Assert.Equal("Ann", request.FirstName);
        }
    }
}
