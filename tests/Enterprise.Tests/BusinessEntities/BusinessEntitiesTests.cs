using System.Collections.Generic;
using System.ComponentModel;
using JALLALIN.RezLink.BusinessEntities;
using JALLALIN.RezLink.BusinessEntities.DTO;
using JALLALIN.RezLink.Serialization;
using Xunit;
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

            Assert.Contains("ReservationChargesID=\"42\"", xml);
            Assert.Equal(42, back.ReservationChargesID);
            Assert.False(back.ActiveFlag);
        }

        [Fact]
        public void CollectionWritesToXmlAndReadsBack()
        {
            ZalreTorAppSettingsCollection settings = new ZalreTorAppSettingsCollection();
            settings.Add(new ZalreTorAppSettings { AppSettingsID = 7, ServiceName = "FlightQueryService", Key = "Url", Value = "local" });

            string xml = settings.ToXmlString();
            var back = (ZalreTorAppSettingsCollection)XmlSerializerDeserializer.GetDeserializedObject(typeof(ZalreTorAppSettingsCollection), xml);

            Assert.StartsWith("<ZalreTorAppSettingsCollection>", xml);
            Assert.Equal("local", Assert.Single(back).Value);
        }

        [Fact]
        public void DeserializersReadTheirXml()
        {
            CustomerVendorUpdate update = CustomerVendorUpdate.ConvertToObject(
                "<CustomerVendorUpdate><VendorInformations><taUpdateCreateVendorRcd><VENDORID>V1</VENDORID></taUpdateCreateVendorRcd></VendorInformations></CustomerVendorUpdate>");
            RideStatusCollection rides = new RideStatusCollection().ConvertXMLToRideStatusCollection(
                "<RideStatusCollection><RideStatusObject StatusAction=\"3\" ReservationID=\"R9\" /></RideStatusCollection>");

            Assert.Equal("V1", Assert.Single(update.VendorInformations).VENDORID);
            RideStatusObject ride = Assert.Single(rides);
            Assert.Equal(3, ride.Action);
            Assert.Equal("R9", ride.ReservationID);
        }

        [Fact]
        public void DocProcessParametersAreParsedAndEmptyGivesNull()
        {
            DocProcess process = new DocProcess { Parameters = "<Parameters><Parameter Name=\"a\" /></Parameters>" };

            Assert.Equal("Parameters", process.GetParameterXML().Name.LocalName);
            Assert.Null(new DocProcess { Parameters = "" }.GetParameterXML());
        }
    }

    public class SettingsAndRulesTests
    {
        private static ZalreTorAppSettingsCollection Settings()
        {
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

            Assert.Equal("30", settings.GetValue("Timeout"));
            Assert.Equal("30", settings.GetServiceValue("Timeout"));
            Assert.Equal("5", settings.GetValue("MailService", "Timeout"));
        }

        [Fact]
        public void MissingSettingKeyThrows()
        {
            Assert.Throws<KeyNotFoundException>(() => Settings().GetValue("Missing"));
            Assert.Throws<KeyNotFoundException>(() => Settings().GetValue("MailService", "Missing"));
        }

        [Fact]
        public void ProfileValidationRejectsUnknownScenarioAndNegativeAccount()
        {
            ReservationInterestedParties party = new ReservationInterestedParties { AccountID = -1 };

            Assert.False(party.ValidateUserProfileDetails("Unknown"));
            Assert.False(party.ValidateUserProfileDetails(ProfileType.AccountPax));
        }

        [Fact]
        public void ResponseIsSuccessfulOnlyForStatus00()
        {
            Assert.True(new BaseResponse { StatusCode = BaseResponse.StatusCodeSuccess }.IsSuccessful);
            Assert.False(new BaseResponse { StatusCode = "99" }.IsSuccessful);
        }

        [Fact]
        public void DocumentTypesAreGroupedByCategory()
        {
            var response = new VendorDocumentCategoryListResponse(new List<DocumentType>
            {
                new DocumentType { VendorDocumentID = 1, DocumentType = "Licence", DocumentCategory = VendorDocumentCategoryListResponse.Category_Chauffeur },
                new DocumentType { VendorDocumentID = 2, DocumentType = "Registration", DocumentCategory = VendorDocumentCategoryListResponse.Category_Vehicle },
                new DocumentType { VendorDocumentID = 3, DocumentType = "Insurance", DocumentCategory = VendorDocumentCategoryListResponse.Category_Vehicle },
                new DocumentType { VendorDocumentID = 4, DocumentType = "Permit", DocumentCategory = VendorDocumentCategoryListResponse.Category_Company }
            });

            Assert.Equal(3, response.Data.Count);
            Assert.Equal(VendorDocumentCategory.DriverList, response.Data[0].AppliesTo);
            Assert.Equal(VendorDocumentCategory.VehicleList, response.Data[1].AppliesTo);
            Assert.Equal(new[] { "2", "3" }, response.Data[1].Types.ConvertAll(t => t.ID));
            Assert.Null(response.Data[2].AppliesTo);
        }

        [Fact]
        public void VerifiedAddressListsItsProperties()
        {
            string text = new VerifiedAddress { AddressName = "Home", AddressLine1 = "1 Main St" }.ToString();

            Assert.StartsWith("AddressName: Home, AddressLine1: 1 Main St, AddressLine2: ,", text);
        }
    }

    public class NotificationTests
    {
        [Fact]
        public void EntitiesRaisePropertyChangedForTheSetProperty()
        {
            var changed = new List<string>();
            ZalreTorAppSettings setting = new ZalreTorAppSettings();
            GraphAPIRequest request = new GraphAPIRequest();
            setting.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            request.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            setting.Key = "k";
            setting.Key = "k";
            request.FirstName = "Ann";
            request.FirstName = "Ann";

            Assert.Equal(new[] { "Key", "FirstName" }, changed);
            Assert.Equal("Ann", request.FirstName);
        }
    }
}
