using System;
using System.Linq;
using Android.Content;
using Android.StandIn;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Controls;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Views;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // Jobs 5 and 6: market reservations and current reservations.
    public class ReservationJobTests
    {
        [Fact]
        public void ConfirmingAMarketReservationMovesItToTheDriversTrips()
        {
            ChauffeurApp.LogIn();
            AddMarketReservation("3101");
            var list = NavigationService.GetViewModel<MarketReservationsViewModel>();
            var details = NavigationService.GetViewModel<MarketReservationDetailsViewModel>();
            list.RefreshCommand.Execute(null);
            ChauffeurApp.WaitFor(() => list.MarketReservations?.Any(m => m.ReservationID == "3101") == true);

            list.ItemSelected = list.MarketReservations.First(m => m.ReservationID == "3101");
            ChauffeurApp.WaitFor(() => details.Details?.ReservationID == "3101");
            details.ConfirmActionCommand.Execute(null);

            ChauffeurApp.WaitFor(() => list.MarketReservations.All(m => m.ReservationID != "3101"));
            Assert.DoesNotContain(ChauffeurApp.Driver["MarketReservations"], m => (string)m["ReservationID"] == "3101");
            Assert.Contains(ChauffeurApp.Driver["CurrentReservations"], r => (string)r["ReservationID"] == "3101");
        }

        [Fact]
        public void SwappingAMarketReservationSendsTheSwapRequest()
        {
            ChauffeurApp.LogIn();
            AddMarketReservation("3102");
            var list = NavigationService.GetViewModel<MarketReservationsViewModel>();
            var details = NavigationService.GetViewModel<MarketReservationDetailsViewModel>();
            list.RefreshCommand.Execute(null);
            ChauffeurApp.WaitFor(() => list.MarketReservations?.Any(m => m.ReservationID == "3102") == true);
            list.ItemSelected = list.MarketReservations.First(m => m.ReservationID == "3102");
            ChauffeurApp.WaitFor(() => details.Details?.ReservationID == "3102");

            details.SwapActionCommand.Execute(null);

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["SwapRequests"]?.Any() == true);
        }

        [Fact]
        public void TripStatesActionsAndNotesReachTheServer()
        {
            ChauffeurApp.LogIn();
            string id = NewTrip();
            var detail = OpenTrip(id);

            // the state buttons as CurrentReservationDetailView binds them
            var states = new CurrentReservationStateContent { BindingContext = detail, StateHandler = detail.StateHandler };
            states.OnStateChangeClick(new Label(), null);
            ChauffeurApp.WaitFor(() => detail.InputIsVisible);
            detail.OnAcceptInputClicked.Execute("at the door");
            ChauffeurApp.WaitFor(() => Reached(id, "OnLocationTimeUTC"));

            states.OnStateChangeClick(new Label(), null);
            ChauffeurApp.WaitFor(() => Reached(id, "POBTimeUTC"));

            states.OnStateChangeClick(new Label(), null);
            ChauffeurApp.WaitFor(() => detail.InputIsVisible);
            detail.OnAcceptInputClicked.Execute("two bags");
            ChauffeurApp.WaitFor(() => Reached(id, "DroppedTimeUTC"));
            Assert.Contains(ChauffeurApp.Driver["Activities"], a => (string)a["ReservationID"] == id && (string)a["Notes"] == "two bags");

            detail.OnReservationActionClicked.Execute(ReservationAction.NoContact);
            Assert.True(detail.ShowNoContactPopup);
            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["Activities"].Any(a => (string)a["ReservationID"] == id && a["Action"]?.ToString() is "NoContact" or "6"));
        }

        [Fact]
        public void ContactingThePassengerCallsAMaskedNumber()
        {
            ChauffeurApp.LogIn();
            OwnTrips();
            var detail = OpenTrip("1001");

            detail.OnContactPassengerClicked.Execute(null);
            ChauffeurApp.WaitFor(() => detail.ShowContactCustomerPopup);
            Assert.Contains((string)detail.MaskedPhoneInfo.ToMaskedNumber, ChauffeurApp.Data["MaskedNumberPool"].Select(n => (string)n));
            detail.CallPassenger.Execute(null);
            Assert.False(detail.ShowContactCustomerPopup);
            Assert.Contains(AndroidDevice.StartedActivities, i => i.Data?.ToString() == "tel:" + detail.MaskedPhoneInfo.ToMaskedNumber);
        }

        [Fact]
        public void ATripsDriverVehicleNameSignAndMapComeFromItsDetails()
        {
            ChauffeurApp.LogIn();
            string id = NewTrip("1001");
            var detail = OpenTrip(id);

            detail.OnEditDriver.Execute(null);
            Assert.True(detail.DriverListIsVisible);
            detail.OnAcceptDriver.Execute(detail.ItemList.Single(i => i.ItemName == "Sam Second"));
            ChauffeurApp.WaitFor(() => (string)Trip(id)["ascDriverID"] == "502");

            detail.OnEditVendorVehicle.Execute(null);
            var plate = NavigationService.GetViewModel<VehiclePlateViewModel>();
            Assert.Same(detail.Composite, plate.Composite);
            plate.SelectedVehicle = plate.FilteredUserVendorVehicleList.Single(v => v.PlateNumber == "ZT-1001");
            plate.OnAcceptVehiclePlateClicked.Execute(null);
            ChauffeurApp.WaitFor(() => (string)Trip(id)["Details"]["VendorVehicleSecureID"] == "V-701" && NavigationService.CurrentView is CurrentReservationDetailView);

            // without a navigation app the stop is shown on the app's map
            AndroidDevice.InstalledActivities.Remove(Intent.ActionView);
            detail.OnStopMapClicked.Execute(detail.Stops.Last());
            Assert.True(NavigationService.CurrentView is ReservationMapView);
            Assert.Same(detail.Composite, NavigationService.GetViewModel<ReservationMapViewModel>().SelectedReservation);

            // an app that views files (the name sign the server makes is a PDF) and navigates
            AndroidDevice.InstalledActivities[Intent.ActionView] = new ComponentName("com.example.viewer", "ViewerActivity");
            detail.OnNameBoardClicked.Execute(null);
            ChauffeurApp.WaitFor(() => AndroidDevice.StartedActivities.Any(i => i.Data?.ToString().EndsWith("NameBoard_" + detail.Composite.SecureID + ".pdf") == true));
            detail.OnPickupMapClicked.Execute(null);
            Assert.Contains(AndroidDevice.StartedActivities, i => i.Data?.ToString() == "google.navigation:q=40.6441,-73.7822");
        }

        [Fact]
        public void AnFboPickupIsCheckedInThroughTheFboPage()
        {
            ChauffeurApp.LogIn();
            string id = NewTrip("1002", trip => trip["Details"]["Stops"][0]["LocationType"] = "FBO");
            var detail = OpenTrip(id);
            var fbo = NavigationService.GetViewModel<FBOViewModel>();

            new CurrentReservationStateContent { BindingContext = detail, StateHandler = detail.StateHandler }.OnStateChangeClick(new Label(), null);
            ChauffeurApp.WaitFor(() => NavigationService.CurrentView is FBOView);
            fbo.OnAcceptAirportSearchClicked.Execute("jfk");
            ChauffeurApp.WaitFor(() => fbo.FBOLocations?.Length > 0);
            fbo.FBOClicked.Execute(null);
            fbo.OnAcceptFBOClicked.Execute(fbo.ItemList.Single(i => i.ItemName == "Sheltair JFK"));
            fbo.TailNumber = "N123AB";
            fbo.FBOPerson = "Front desk";
            fbo.OnLocationNotes = "hangar";
            int before = Page.Alerts.Count;
            fbo.OnOKClicked.Execute(null);
            ChauffeurApp.WaitFor(() => Page.Alerts.Count > before);
            Assert.Equal("Location", Page.Alerts.Last().Title);

            fbo.OnLocationNotes = "by the hangar door";
            fbo.OnOKClicked.Execute(null);

            ChauffeurApp.WaitFor(() => Reached(id, "OnLocationTimeUTC"));
            Assert.Contains(ChauffeurApp.Driver["Activities"], a => (string)a["ReservationID"] == id && (string)a["AddressBookID"] == "9001"
                && ((string)a["StateData"]).Contains("Tail#: N123AB"));
        }

        [Fact]
        public void AGivenBackTripLeavesWithItsReason()
        {
            ChauffeurApp.LogIn();
            string id = NewTrip();
            var detail = OpenTrip(id);

            detail.OnReservationActionClicked.Execute(ReservationAction.Canceled);
            ChauffeurApp.WaitFor(() => detail.GiveBackReasonListIsVisible);
            detail.OnAcceptGiveBackClicked.Execute(detail.ItemList.Single(i => i.ItemName == "Driver unavailable"));

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["GivenBack"]?.Any(r => (string)r["ReservationID"] == id) == true);
            Assert.Equal("Driver unavailable", (string)ChauffeurApp.Driver["GivenBack"].Last()["GiveBackReason"]);
            Assert.Null(Trip(id));
        }

        // the trip's details as the driver opens them from the list of current reservations
        private static CurrentReservationDetailViewModel OpenTrip(string id)
        {
            var list = NavigationService.GetViewModel<CurrentReservationsViewModel>();
            var detail = NavigationService.GetViewModel<CurrentReservationDetailViewModel>();
            ChauffeurApp.WaitFor(() => list.CurrentReservations?.Any(r => r.ReservationID == id) == true);
            list.ReservationDetailClicked.Execute(list.CurrentReservations.First(r => r.ReservationID == id));
            Assert.Equal(id, detail.Composite.ReservationID);
            ChauffeurApp.WaitFor(() => detail.Composite.PickupStop?.Description != null && !detail.IsRefreshing);
            return detail;
        }

        private static JToken Trip(string id) => ChauffeurApp.Driver["CurrentReservations"].FirstOrDefault(r => (string)r["ReservationID"] == id);

        // a trip the app hasn't stored yet (the device's storage outlives a test run), a copy of one of the sample's
        private static string NewTrip(string from = "1002", Action<JObject> change = null)
        {
            string id = (DateTime.UtcNow.Ticks % 100000000).ToString();
            lock (ChauffeurApp.Data)
            {
                var trip = (JObject)ChauffeurApp.Driver["CurrentReservations"].First(r => (string)r["ReservationID"] == from).DeepClone();
                trip["ReservationID"] = id;
                foreach (var t in trip.Descendants().OfType<JProperty>().Where(p => p.Name == "ReservationID").ToList())
                {
                    t.Value = id;
                }
                foreach (var t in new[] { "OnLocationTimeUTC", "POBTimeUTC", "DroppedTimeUTC" })
                {
                    trip.Remove(t);
                }
                trip["ReservationStatus"] = "NotStarted";
                change?.Invoke(trip);
                ((JArray)ChauffeurApp.Driver["CurrentReservations"]).Add(trip);
            }
            OwnTrips();
            return id;
        }

        private static void AddMarketReservation(string id)
        {
            lock (ChauffeurApp.Data)
            {
                ((JArray)ChauffeurApp.Driver["MarketReservations"]).Add(new JObject
                {
                    ["ReservationID"] = id, ["ReservationNumber"] = "R-" + id, ["PickupDateTime"] = "2030-07-01T12:00:00",
                    ["PickupInformation"] = "LGA Terminal B, Queens, NY", ["DropoffInformation"] = "Times Square, New York, NY",
                    ["VehicleType"] = "Sedan", ["TripType"] = "Transfer", ["PriceLevelID"] = "1", ["Market"] = "NYC", ["Price"] = "90.00",
                    ["Details"] = new JObject { ["OverlapMessage"] = "<b>Swap</b> with R-1001?" }
                });
            }
        }

        // the app lists a trip under the account whose ID is the trip's VendorID: the sample's trips go to the chosen account
        private static void OwnTrips()
        {
            lock (ChauffeurApp.Data)
            {
                foreach (var trip in ChauffeurApp.Driver["CurrentReservations"])
                {
                    trip["VendorID"] = ApplicationContext.SelectedAccount.AccountID;
                }
            }
            ChauffeurApp.Aggregator(a => a.RefreshCurrentReservations(true)).Wait();
            NavigationService.GetViewModel<CurrentReservationsViewModel>().RefreshReservations();
        }

        // the server keeps the time a trip reached a state
        private static bool Reached(string id, string time)
            => ChauffeurApp.Driver["CurrentReservations"].First(r => (string)r["ReservationID"] == id)[time]?.Type == JTokenType.Date;
    }
}
