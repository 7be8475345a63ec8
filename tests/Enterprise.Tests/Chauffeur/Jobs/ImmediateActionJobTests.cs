/*
 * Tests immediate actions end to end. The helpers add an action and a one-question survey tied to
 * the action's ActionType to the server data, reload both into the app, and open the action from
 * its list. The survey shows first. Once it is accepted, the details page takes the driver,
 * greeter, device or vehicle choices, and Confirm sends the action together with the held survey
 * responses. Each test then checks the server's CurrentReservations, ImmediateActions and
 * SurveyResponses, and sometimes where navigation ends. IDs are taken from the clock, so repeated
 * runs add actions with new IDs.
 */
using System;
using System.Linq;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Views;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // Immediate actions, their survey and their confirmation.
    public class ImmediateActionJobTests
    {
        [Fact]
        public void ConfirmingAnActionWithADriverAndASurveyAssignsTheTrip()
        {
            ChauffeurApp.LogIn();
            string id = AddActionWithSurvey();
            var details = NavigationService.GetViewModel<ImmediateActionDetailsViewModel>();
            var survey = NavigationService.GetViewModel<SurveyViewModel>();

            // the action's survey comes first
            SelectAction(id);
            // Waiting for both this action's survey title and exactly one question makes sure the
            // survey shown belongs to this action.
            ChauffeurApp.WaitFor(() => survey.SurveyData?.SurveyTitle == "Pickup check " + id && survey.Questions.Length == 1);
            survey.Questions[0].IsChecked = true;
            survey.OnAcceptClicked.Execute(null);
            // Accepting the survey hands its answer to the details page, which holds it until
            // Confirm.
            ChauffeurApp.WaitFor(() => details.SurveyResponses.Count == 1);

            details.DriverClicked.Execute(null);
            Assert.True(details.DriverListIsVisible);
            // The second driver is picked rather than the first, so the driver ID on the trip
            // proves the choice was sent.
            details.OnAcceptDriverClicked.Execute(details.ItemList.First(i => i.ItemName == "Sam Second"));
            details.ConfirmActionCommand.Execute(null);

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["CurrentReservations"].Any(r => (string)r["ReservationID"] == id));
            // The picked row's driver ID shows up as ascDriverID on the new current reservation.
            Assert.Equal("502", (string)ChauffeurApp.Driver["CurrentReservations"].First(r => (string)r["ReservationID"] == id)["ascDriverID"]);
            // Confirming also takes the action off the server's immediate actions.
            Assert.DoesNotContain(ChauffeurApp.Driver["ImmediateActions"], a => (string)a["ReservationID"] == id);
            // the responses were posted and the server said saved (the app keeps them otherwise)
            Assert.Contains(ChauffeurApp.Driver["SurveyResponses"], r => (string)r["ReservationSecureID"] == "S-" + id
                && (bool)r["SurveyQuestionsResponse"][0]["Response"] && (string)r["ContactName"] == "Sam Second");
            Assert.Empty(details.SurveyResponses);
        }

        [Fact]
        public void ConfirmingAnActionAfterItsSurveyReturnsToTheList()
        {
            ChauffeurApp.LogIn();
            string id = AddActionWithSurvey();
            // The stack depth is taken before the list is opened, so the check below can tell that
            // only the list page is left above it.
            int pages = NavigationService.Navigation.NavigationStack.Count;
            ChauffeurApp.OpenFromHome("Immediate Actions");
            var details = AnswerSurvey(id);

            details.DriverClicked.Execute(null);
            details.OnAcceptDriverClicked.Execute(details.ItemList.First());
            details.ConfirmActionCommand.Execute(null);

            ChauffeurApp.WaitFor(() => !details.IsBusy && ChauffeurApp.Driver["CurrentReservations"].Any(r => (string)r["ReservationID"] == id));
            Assert.IsType<ImmediateActionsView>(NavigationService.CurrentView);
            // One page more than before: the list remains, while the survey and details pages have
            // been popped.
            Assert.Equal(pages + 1, NavigationService.Navigation.NavigationStack.Count);
        }

        [Fact]
        public void TheDeviceChosenForAnActionGoesWithItsConfirmation()
        {
            ChauffeurApp.LogIn();
            string id = AddActionWithSurvey();
            var details = AnswerSurvey(id);

            details.DriverClicked.Execute(null);
            details.OnAcceptDriverClicked.Execute(details.ItemList.First());
            details.VehicleDeviceClicked.Execute(null);
            // The second device is picked, so its ID D2 on the trip shows the selection itself was
            // sent.
            details.OnAcceptVehicleDeviceClicked.Execute(details.ItemList.Single(i => i.ItemName == "Tablet 2"));
            details.ConfirmActionCommand.Execute(null);

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["CurrentReservations"].Any(r => (string)r["ReservationID"] == id));
            Assert.Equal("D2", (string)ChauffeurApp.Driver["CurrentReservations"].First(r => (string)r["ReservationID"] == id)["Details"]["VehicleDeviceID"]);
        }

        // a vehicle picked after a first Confirm, which sent the survey, is confirmed from the same page
        [Fact]
        public void AGreeterActionNeedsItsVehicleBeforeItIsConfirmed()
        {
            ChauffeurApp.LogIn();
            // Ticks modulo 100000000 keep at most eight digits; ticks of 638500000012345678 give
            // 12345678.
            string id = (DateTime.UtcNow.Ticks % 100000000).ToString();
            lock (ChauffeurApp.Data)
            {
                // Unlike AddActionWithSurvey's action, this one offers a greeter list, one device
                // and one vendor vehicle, and sets VehicleFlag. The test expects the first Confirm
                // to ask for a vehicle.
                AddSurvey(id, "Greeter and vehicle " + id);
                ((JArray)ChauffeurApp.Driver["ImmediateActions"]).Add(new JObject
                {
                    ["Action"] = 3, ["ActionType"] = "Greeter and vehicle " + id, ["ReservationID"] = id, ["ReservationNumber"] = "R-" + id,
                    ["PickupDateTime"] = "2030-06-06T09:00:00", ["PassengerName"] = "Gus Grant", ["PriceLevelID"] = "1",
                    ["Details"] = new JObject
                    {
                        ["ReservationSecureID"] = "S-" + id, ["Market"] = "NYC", ["VehicleFlag"] = true,
                        ["VendorDetails"] = new JObject { ["QCI"] = "Q1" },
                        ["GreeterContactCollection"] = new JArray { new JObject { ["DriverID"] = "503", ["DriverName"] = "Gail Greeter" } },
                        ["VehicleDeviceCollection"] = new JArray { new JObject { ["VehicleDeviceID"] = "D1", ["VehicleDeviceName"] = "Tablet 1" } },
                        ["VendorVehicleCollection"] = new JArray { new JObject { ["VendorVehicleSecureID"] = "V-701", ["PlateNumber"] = "ZT-1001", ["VehicleName"] = "Lincoln" } },
                        ["locationCollection"] = new JArray { new JObject { ["SeqNo"] = "1", ["LocationSummary"] = "JFK Terminal 1, Jamaica, NY" } }
                    }
                });
            }
            // The survey data is reloaded before the actions, and each Wait blocks until the app
            // holds the new data.
            ChauffeurApp.Aggregator(a => a.SurveyData.Update(true)).Wait();
            ChauffeurApp.Aggregator(a => a.ImmediateActions.Update(true)).Wait();
            int pages = NavigationService.Navigation.NavigationStack.Count;
            ChauffeurApp.OpenFromHome("Immediate Actions");
            var details = AnswerSurvey(id);

            details.GreeterContactClicked.Execute(null);
            // Single fits here because exactly one greeter and one device are offered.
            details.OnAcceptGreeterContactClicked.Execute(details.ItemList.Single());
            details.VehicleDeviceClicked.Execute(null);
            details.OnAcceptVehicleDeviceClicked.Execute(details.ItemList.Single());
            Assert.Equal("Tablet 1", details.SelectedVehicleDeviceName);
            int before = Page.Alerts.Count;
            details.ConfirmActionCommand.Execute(null);
            ChauffeurApp.WaitFor(() => Page.Alerts.Count > before);
            // The first Confirm, which sent the survey, is answered with a request for a vehicle.
            Assert.Equal("Please Add Vehicle", Page.Alerts.Last().Message);

            details.VendorVehicleClicked.Execute(null);
            var plate = NavigationService.GetViewModel<VehiclePlateViewModel>();
            // The plate page offers one vehicle. Accepting it must write that vehicle's secure ID
            // into the action's details and leave the plate page.
            plate.SelectedVehicle = plate.FilteredUserVendorVehicleList.Single();
            plate.OnAcceptVehiclePlateClicked.Execute(null);
            ChauffeurApp.WaitFor(() => details.Details.VendorVehicleSecureID == "V-701" && !(NavigationService.CurrentView is VehiclePlateView));
            details.ConfirmActionCommand.Execute(null);

            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["CurrentReservations"].Any(r => (string)r["ReservationID"] == id));
            var trip = ChauffeurApp.Driver["CurrentReservations"].First(r => (string)r["ReservationID"] == id);
            // The greeter's ID and the chosen vehicle's plate both reach the trip.
            Assert.Equal("503", (string)trip["GreeterAccountID"]);
            Assert.Equal("ZT-1001", (string)trip["Details"]["VehicleLicensePlate"]);
            ChauffeurApp.WaitFor(() => !details.IsBusy);
            Assert.IsType<ImmediateActionsView>(NavigationService.CurrentView);
            Assert.Equal(pages + 1, NavigationService.Navigation.NavigationStack.Count);
            // Exactly one response for this action, although Confirm was pressed twice, shows the
            // survey was posted once.
            Assert.Single(ChauffeurApp.Driver["SurveyResponses"], r => (string)r["ReservationSecureID"] == "S-" + id);
        }

        // the driver refreshes the list of immediate actions and taps the action
        private static void SelectAction(string id)
        {
            var list = NavigationService.GetViewModel<ImmediateActionsViewModel>();
            // Refreshing first makes the list include an action added after it last loaded.
            list.RefreshCommand.Execute(null);
            ChauffeurApp.WaitFor(() => list.ImmediateActions?.Any(a => a.ReservationID == id) == true);
            // Setting ItemSelected opens the action, as a tap on its row does.
            list.ItemSelected = list.ImmediateActions.First(a => a.ReservationID == id);
        }

        // the driver taps the action and submits its survey; the action's details show next
        private static ImmediateActionDetailsViewModel AnswerSurvey(string id)
        {
            var survey = NavigationService.GetViewModel<SurveyViewModel>();
            SelectAction(id);
            // Both conditions are needed, since the page type alone could match a survey left over
            // from another action.
            ChauffeurApp.WaitFor(() => NavigationService.CurrentView is SurveyView && survey.SurveyData?.SurveyTitle == "Pickup check " + id);
            // The survey is accepted without checking its question, which is enough to move on to
            // the details page.
            survey.OnAcceptClicked.Execute(null);
            ChauffeurApp.WaitFor(() => NavigationService.CurrentView is ImmediateActionDetailsView);
            return NavigationService.GetViewModel<ImmediateActionDetailsViewModel>();
        }

        // an action of its own type with a one-question survey for that type and two devices to choose from
        private static string AddActionWithSurvey()
        {
            string id = (DateTime.UtcNow.Ticks % 100000000).ToString();
            // The action type carries the ID, so the survey added below is tied only to this
            // action.
            string type = "Driver check " + id;
            lock (ChauffeurApp.Data)
            {
                AddSurvey(id, type);
                ((JArray)ChauffeurApp.Driver["ImmediateActions"]).Add(new JObject
                {
                    ["Action"] = 2, ["ActionType"] = type, ["ReservationID"] = id, ["ReservationNumber"] = "R-" + id,
                    ["PickupDateTime"] = "2030-06-05T07:00:00", ["PassengerName"] = "Dora Dean", ["PriceLevelID"] = "1",
                    ["Details"] = new JObject
                    {
                        ["ReservationSecureID"] = "S-" + id, ["ReferenceNumber"] = "R-" + id, ["CompanyName"] = "Zalretor", ["Market"] = "NYC",
                        ["AscGreeterContactID"] = "0", // no greeter: the server's unset ID
                        ["DriverCollection"] = new JArray { new JObject { ["DriverID"] = "501", ["DriverName"] = "Dana Driver" }, new JObject { ["DriverID"] = "502", ["DriverName"] = "Sam Second" } },
                        ["VehicleDeviceCollection"] = new JArray { new JObject { ["VehicleDeviceID"] = "D1", ["VehicleDeviceName"] = "Tablet 1" }, new JObject { ["VehicleDeviceID"] = "D2", ["VehicleDeviceName"] = "Tablet 2" } },
                        ["locationCollection"] = new JArray { new JObject { ["SeqNo"] = "1", ["LocationSummary"] = "EWR Terminal A, Newark, NJ" } }
                    }
                });
            }
            // Both reloads block, so the caller can select the action as soon as this returns.
            ChauffeurApp.Aggregator(a => a.SurveyData.Update(true)).Wait();
            ChauffeurApp.Aggregator(a => a.ImmediateActions.Update(true)).Wait();
            return id;
        }

        // a one-question survey for the action type
        private static void AddSurvey(string id, string type)
        {
            ((JArray)ChauffeurApp.Data["Surveys"]).Add(new JObject
            {
                ["SurveyID"] = 100, ["SurveyType"] = "Checklist", ["SurveyTitle"] = "Pickup check " + id,
                ["SurveyActionTypeCollection"] = new JArray { new JObject { ["SurveyID"] = 100, ["ActionType"] = type } },
                ["SurveyQuestionCollection"] = new JArray { new JObject { ["SurveyID"] = 100, ["QuestionID"] = 1000, ["Question"] = "Name board ready?" } }
            });
        }
    }
}
