/*
 * Covers market reservations and the current-trip page. Market tests add a reservation to the
 * server data, refresh the list, then confirm or swap it. Trip tests copy a sample trip under a
 * clock-based ID with NewTrip, which calls OwnTrips to put every trip under the selected account
 * so the list shows them. OpenTrip then opens the trip, and the tests tap the page's named
 * controls. Results are read back from the server data: Reached checks that a state time became a
 * JSON date (a missing time gives false), and Trip finds a trip or gives null.
 */
using System;
using System.Linq;
using Android.Content;
using Android.StandIn;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Controls;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Views;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // Market reservations and current reservations.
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

            // Selecting the row opens the details, which are waited on before Confirm is pressed.
            list.ItemSelected = list.MarketReservations.First(m => m.ReservationID == "3101");
            ChauffeurApp.WaitFor(() => details.Details?.ReservationID == "3101");
            details.ConfirmActionCommand.Execute(null);

            // Once confirmed, the reservation leaves the app's list, and on the server it moves
            // from market reservations to current ones.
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

            // The null check allows for a server record that holds no swap requests yet.
            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["SwapRequests"]?.Any() == true);
        }

        [Fact]
        public void ContactingThePassengerCallsAMaskedNumber()
        {
            ChauffeurApp.LogIn();
            // OwnTrips puts the sample trips under the selected account, so trip 1001 appears in
            // the list.
            OwnTrips();
            var detail = (CurrentReservationDetailViewModel)OpenTrip("1001").BindingContext;

            detail.OnContactPassengerClicked.Execute(null);
            ChauffeurApp.WaitFor(() => detail.ShowContactCustomerPopup);
            // The number offered must come from the server's pool of masked numbers.
            Assert.Contains((string)detail.MaskedPhoneInfo.ToMaskedNumber, ChauffeurApp.Data["MaskedNumberPool"].Select(n => (string)n));
            detail.CallPassenger.Execute(null);
            // Calling closes the popup and dials the masked number.
            Assert.False(detail.ShowContactCustomerPopup);
            Assert.Contains(AndroidDevice.StartedActivities, i => i.Data?.ToString() == "tel:" + detail.MaskedPhoneInfo.ToMaskedNumber);
        }

        // The trip page as the driver uses it: the state bar, the Change buttons and the panes CurrentReservationDetailView shows.

        [Fact]
        public void NearItsSpotTimeATripOffersOnLocationAndItsStatesReachTheServer()
        {
            ChauffeurApp.LogIn();
            // A spot time ten minutes ahead puts the trip near its spot time, which the next line
            // expects to enable On Location.
            string id = NewTrip("1001", SpotIn(10));
            var page = OpenTrip(id);
            var states = page.FindByName<CurrentReservationStateContent>("stateContent");

            Assert.True(states.OnLocationEnabled);
            ChauffeurApp.Tap(states.FindByName<Label>("stateOnLocation"));
            // What is typed on the input pane reaches the server as the activity's StateData.
            AcceptInput(page, "at the door");
            ChauffeurApp.WaitFor(() => Reached(id, "OnLocationTimeUTC"));
            Assert.Contains(ChauffeurApp.Driver["Activities"], a => (string)a["ReservationID"] == id && (string)a["StateData"] == "at the door");

            ChauffeurApp.Tap(states.FindByName<Label>("actionNoContact"));
            // No Contact first shows a prompt with this text.
            Assert.True(ChauffeurApp.Alerted("No contact with Passenger?"));
            // The activity's Action is accepted either as its name or as its number, whichever way
            // it was serialized.
            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["Activities"].Any(a => (string)a["ReservationID"] == id && a["Action"]?.ToString() is "NoContact" or "6"));

            ChauffeurApp.Tap(states.FindByName<Label>("statePOB"));
            ChauffeurApp.WaitFor(() => Reached(id, "POBTimeUTC"));
        }

        [Fact]
        public void GiveBackOpensTheReasonsAndTheTripLeavesWithOne()
        {
            ChauffeurApp.LogIn();
            // The default source trip is copied, with IsGiveBack set so the give-back action is
            // offered.
            string id = NewTrip(change: trip => trip["Details"]["IsGiveBack"] = true);
            var page = OpenTrip(id);
            var states = page.FindByName<CurrentReservationStateContent>("stateContent");

            Assert.True((bool)states.GetValue(CurrentReservationStateContent.IsGiveBackEnabledProperty));
            ChauffeurApp.Tap(states.FindByName<Label>("actionGiveBack"));
            // Choosing a reason sends the give-back. The trip then leaves the server's current
            // reservations, so Trip returns null.
            Pick(page.FindByName<PopupListContent>("giveBackReasons"), "Driver unavailable");

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["GivenBack"]?.Any(r => (string)r["ReservationID"] == id) == true);
            Assert.Equal("Driver unavailable", (string)ChauffeurApp.Driver["GivenBack"].Last()["GiveBackReason"]);
            Assert.Null(Trip(id));
        }

        [Fact]
        public void AnOrdinaryTripsDriverAndVehicleAreChangedThroughItsChangeButtons()
        {
            ChauffeurApp.LogIn();
            string id = NewTrip("1001");
            var page = OpenTrip(id);
            var detail = (CurrentReservationDetailViewModel)page.BindingContext;

            ChauffeurApp.Tap(page.FindByName<Button>("editDriver"));
            Pick(page.FindByName<PopupListContent>("driverList"), "Sam Second");
            // The picked driver's ID becomes the trip's ascDriverID on the server.
            ChauffeurApp.WaitFor(() => (string)Trip(id)["ascDriverID"] == "502");

            ChauffeurApp.Tap(page.FindByName<Button>("editVehicle"));
            var plate = NavigationService.GetViewModel<VehiclePlateViewModel>();
            // The plate page works on the same trip object as the detail page, so the vehicle it
            // accepts is set on this trip.
            Assert.Same(detail.Composite, plate.Composite);
            plate.SelectedVehicle = plate.FilteredUserVendorVehicleList.Single(v => v.PlateNumber == "ZT-1001");
            plate.OnAcceptVehiclePlateClicked.Execute(null);
            ChauffeurApp.WaitFor(() => (string)Trip(id)["Details"]["VendorVehicleSecureID"] == "V-701" && NavigationService.CurrentView is CurrentReservationDetailView);

            // without a navigation app the stop is shown on the app's map
            AndroidDevice.InstalledActivities.Remove(Intent.ActionView);
            // The last stop's row is tapped. With no ActionView handler registered, the app opens
            // its own map page for this trip.
            ChauffeurApp.Tap(page.FindByName<VerticalStackLayout>("stops").Children.Last());
            Assert.True(NavigationService.CurrentView is ReservationMapView);
            Assert.Same(detail.Composite, NavigationService.GetViewModel<ReservationMapViewModel>().SelectedReservation);

            // an app that views files (the name sign the server makes is a PDF) and navigates
            AndroidDevice.InstalledActivities[Intent.ActionView] = new ComponentName("com.example.viewer", "ViewerActivity");
            // The name board is fetched before a viewer starts on a file named after the trip's
            // secure ID, so the test waits for that.
            detail.OnNameBoardClicked.Execute(null);
            ChauffeurApp.WaitFor(() => AndroidDevice.StartedActivities.Any(i => i.Data?.ToString().EndsWith("NameBoard_" + detail.Composite.SecureID + ".pdf") == true));
            detail.OnPickupMapClicked.Execute(null);
            // With a handler registered, the pickup map starts a navigation intent carrying the
            // pickup's coordinates.
            Assert.Contains(AndroidDevice.StartedActivities, i => i.Data?.ToString() == "google.navigation:q=40.6441,-73.7822");
        }

        [Fact]
        public void NotesLeftUntypedGoOnEmptyAndTheTripIsDropped()
        {
            ChauffeurApp.LogIn();
            // On-location and POB times in the past put the trip at the stage where Dropped is
            // tapped next.
            string id = NewTrip("1001", trip => { trip["OnLocationTimeUTC"] = DateTime.UtcNow.AddMinutes(-20); trip["POBTimeUTC"] = DateTime.UtcNow.AddMinutes(-10); });
            var page = OpenTrip(id);

            ChauffeurApp.Tap(page.FindByName<CurrentReservationStateContent>("stateContent").FindByName<Label>("stateDropped"));
            // Accepting with nothing typed must still record the drop and then hide the input.
            AcceptInput(page);

            ChauffeurApp.WaitFor(() => Reached(id, "DroppedTimeUTC"));
            Assert.False(ChauffeurApp.Shown(page.FindByName<Entry>("inputText")));
        }

        [Fact]
        public void AnFboPickupIsCheckedInAtAnFboFoundByItsAirportCode()
        {
            ChauffeurApp.LogIn();
            // The first stop is marked as an FBO, which sends On Location to the FBO page instead
            // of the text pane.
            string id = NewTrip("1001", trip => { SpotIn(10)(trip); trip["Details"]["Stops"][0]["LocationType"] = "FBO"; });
            var page = OpenTrip(id);
            var fbo = NavigationService.GetViewModel<FBOViewModel>();

            ChauffeurApp.Tap(page.FindByName<CurrentReservationStateContent>("stateContent").FindByName<Label>("stateOnLocation"));
            ChauffeurApp.WaitFor(() => NavigationService.CurrentView is FBOView);
            // Searches take an airport code, and the FBO list fills once results arrive.
            fbo.OnAcceptAirportSearchClicked.Execute("jfk");
            ChauffeurApp.WaitFor(() => fbo.FBOLocations?.Length > 0);
            fbo.FBOClicked.Execute(null);
            fbo.OnAcceptFBOClicked.Execute(fbo.ItemList.Single(i => i.ItemName == "Atlantic Aviation"));
            fbo.TailNumber = "N123AB";
            fbo.FBOPerson = "Front desk";
            fbo.OnLocationNotes = "hangar";
            // another airport drops the FBO chosen at the first one
            fbo.OnAcceptAirportSearchClicked.Execute("lga");
            ChauffeurApp.WaitFor(() => !fbo.SearchingForFbos);
            int before = Page.Alerts.Count;
            fbo.OnOKClicked.Execute(null);
            ChauffeurApp.WaitFor(() => Page.Alerts.Count > before);
            // With the FBO choice lost, OK is refused.
            Assert.Equal("All fields are required.", Page.Alerts.Last().Message);
            fbo.OnAcceptAirportSearchClicked.Execute("jfk");
            ChauffeurApp.WaitFor(() => fbo.FBOLocations?.Length > 0);
            fbo.FBOClicked.Execute(null);
            fbo.OnAcceptFBOClicked.Execute(fbo.ItemList.Single(i => i.ItemName == "Atlantic Aviation"));
            before = Page.Alerts.Count;
            fbo.OnOKClicked.Execute(null);
            ChauffeurApp.WaitFor(() => Page.Alerts.Count > before);
            // With the FBO chosen again, the first notes still draw an alert titled Location.
            // Changing the notes lets OK through.
            Assert.Equal("Location", Page.Alerts.Last().Title);

            fbo.OnLocationNotes = "by the hangar door";
            fbo.OnOKClicked.Execute(null);

            ChauffeurApp.WaitFor(() => Reached(id, "OnLocationTimeUTC"));
            // The activity carries the chosen FBO's address book ID, with the tail number inside
            // its state text.
            Assert.Contains(ChauffeurApp.Driver["Activities"], a => (string)a["ReservationID"] == id && (string)a["AddressBookID"] == "9002"
                && ((string)a["StateData"]).Contains("Tail#: N123AB"));
        }

        // the trip page the driver opens from the list of current reservations
        private static CurrentReservationDetailView OpenTrip(string id)
        {
            var list = NavigationService.GetViewModel<CurrentReservationsViewModel>();
            var detail = NavigationService.GetViewModel<CurrentReservationDetailViewModel>();
            ChauffeurApp.WaitFor(() => list.CurrentReservations?.Any(r => r.ReservationID == id) == true);
            list.ReservationDetailClicked.Execute(list.CurrentReservations.First(r => r.ReservationID == id));
            // The detail view model holds the trip as soon as the click runs, before its stops
            // have loaded.
            Assert.Equal(id, detail.Composite.ReservationID);
            // A pickup stop description with IsRefreshing false marks the end of the page's load.
            ChauffeurApp.WaitFor(() => detail.Composite.PickupStop?.Description != null && !detail.IsRefreshing);
            return Assert.IsType<CurrentReservationDetailView>(NavigationService.CurrentView);
        }

        // OK on the location or notes pane, with what the driver typed (nothing when null)
        private static void AcceptInput(CurrentReservationDetailView page, string typed = null)
        {
            ChauffeurApp.WaitFor(() => ChauffeurApp.Shown(page.FindByName<Entry>("inputText")));
            // A null value leaves the entry empty, as if the driver typed nothing.
            page.FindByName<Entry>("inputText").Text = typed;
            ChauffeurApp.Tap(page.FindByName<Button>("acceptInput"));
        }

        // a tap on a row of a pick list once it shows
        private static void Pick(PopupListContent list, string item)
        {
            ChauffeurApp.WaitFor(() => ChauffeurApp.Shown(list));
            // A pick list holds one ListView, and setting its SelectedItem acts as a tap on the
            // row.
            var rows = list.Children.OfType<ListView>().Single();
            rows.SelectedItem = rows.ItemsSource.Cast<ItemList>().Single(i => i.ItemName == item);
        }

        // a spot time (and pickup) minutes from now
        private static Action<JObject> SpotIn(int minutes) => trip =>
        {
            // The spot time is written in local time and again in UTC with a Z suffix, and pickup
            // comes fifteen minutes later. For example, 10 minutes at 08:00 local gives spot 08:10
            // and pickup 08:25.
            trip["SpotDateTime"] = DateTime.Now.AddMinutes(minutes).ToString("s");
            trip["SpotTimeUTC"] = DateTime.UtcNow.AddMinutes(minutes).ToString("s") + "Z";
            trip["PickupDateTime"] = DateTime.Now.AddMinutes(minutes + 15).ToString("s");
        };

        /// <summary>
        /// Null once the trip is no longer among the current reservations.
        /// </summary>
        private static JToken Trip(string id) => ChauffeurApp.Driver["CurrentReservations"].FirstOrDefault(r => (string)r["ReservationID"] == id);

        // a trip the app hasn't stored yet (the device's storage outlives a test run), a copy of one of the sample's
        private static string NewTrip(string from = "1002", Action<JObject> change = null)
        {
            string id = (DateTime.UtcNow.Ticks % 100000000).ToString();
            lock (ChauffeurApp.Data)
            {
                // DeepClone leaves the sample trip unchanged while the copy is edited.
                var trip = (JObject)ChauffeurApp.Driver["CurrentReservations"].First(r => (string)r["ReservationID"] == from).DeepClone();
                trip["ReservationID"] = id;
                // ToList collects the properties before their values are replaced, so the tree
                // isn't changed while it is being walked.
                foreach (var t in trip.Descendants().OfType<JProperty>().Where(p => p.Name == "ReservationID").ToList())
                {
                    t.Value = id;
                }
                // State times are removed and the status reset, so the copy starts as a trip not
                // yet begun, whatever state the sample is in.
                foreach (var t in new[] { "OnLocationTimeUTC", "POBTimeUTC", "DroppedTimeUTC" })
                {
                    trip.Remove(t);
                }
                trip["ReservationStatus"] = "NotStarted";
                // change runs last, so it can set state times again, as the drop test does.
                change?.Invoke(trip);
                ((JArray)ChauffeurApp.Driver["CurrentReservations"]).Add(trip);
            }
            OwnTrips();
            return id;
        }

        private static void AddMarketReservation(string id)
        {
            // Both market tests add a reservation under a fixed ID, with an overlap message in its
            // details.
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
                    // Every trip, sample and copied alike, is moved to the selected account.
                    trip["VendorID"] = ApplicationContext.SelectedAccount.AccountID;
                }
            }
            // The app's copy is reloaded first, and the list view model is rebuilt from it after.
            ChauffeurApp.Aggregator(a => a.RefreshCurrentReservations(true)).Wait();
            NavigationService.GetViewModel<CurrentReservationsViewModel>().RefreshReservations();
        }

        // the server keeps the time a trip reached a state
        private static bool Reached(string id, string time)
            => ChauffeurApp.Driver["CurrentReservations"].First(r => (string)r["ReservationID"] == id)[time]?.Type == JTokenType.Date;
    }
}
