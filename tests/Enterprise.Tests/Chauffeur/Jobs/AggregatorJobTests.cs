/*
 * Runs the logged-in app through its DataAggregatorService, which ChauffeurApp.Aggregator resolves
 * from RootWorkItem.Services. The tests add a trip to the server's data and refresh, then check
 * that the new count reaches the home page and clears once the list page opens. Others log out and
 * check that the cached data is gone, try a refused token, and swap the IAPIService for an
 * LLMAPIService built with null to reach MockSession. Each test that logs out or swaps services
 * ends in finally with LogBackIn, which signs in through the log-in view model and selects account
 * 102.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.Services.LLMAPI;
using Zalretor.Chauffeur.ViewModels;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // The data hub (DataAggregatorService) and the Use Mocks setting.
    public class AggregatorJobTests
    {
        [Fact]
        public async Task ANewTripIsCountedAsNewUntilTheListIsSeen()
        {
            ChauffeurApp.LogIn();
            var home = NavigationService.GetViewModel<HomePageViewModel>();
            var before = ChauffeurApp.Aggregator(a => a.GetCurrentReservationsCounts());
            // The last eight digits of the clock's ticks, e.g. ticks ending in 0123456789 give
            // "23456789", so repeated runs add distinct ids.
            string id = (DateTime.UtcNow.Ticks % 100000000).ToString();
            // ChauffeurApp.Data is the server's live JObject, so it is locked while the trip is
            // added.
            lock (ChauffeurApp.Data)
            {
                // A copy of an existing trip, with the new id and the selected account's id as its
                // vendor.
                var trip = (JObject)ChauffeurApp.Driver["CurrentReservations"][0].DeepClone();
                trip["ReservationID"] = id;
                trip["VendorID"] = ApplicationContext.SelectedAccount.AccountID;
                ((JArray)ChauffeurApp.Driver["CurrentReservations"]).Add(trip);
            }

            // The refresh reads the server again; both the total and the new count grow by one,
            // and the home action's total follows.
            await ChauffeurApp.Aggregator(a => a.RefreshCurrentReservations(true));

            var after = ChauffeurApp.Aggregator(a => a.GetCurrentReservationsCounts());
            Assert.Equal(before.TotalItems + 1, after.TotalItems);
            Assert.Equal(before.NewItems + 1, after.NewItems);
            Assert.Equal(after.TotalItems, home.Actions.First(a => a.Name == "Current Reservations").TotalCount);

            // the current reservations page appearing marks them seen
            ChauffeurApp.OpenFromHome("Current Reservations");
            // Polls, because the page appears and marks the trips seen only after the tap.
            ChauffeurApp.WaitFor(() => ChauffeurApp.Aggregator(a => a.GetCurrentReservationsCounts()).NewItems == 0);
        }

        [Fact]
        public async Task LogoutClearsWhatWasCachedAndEndsTheSession()
        {
            ChauffeurApp.LogIn();
            var aggregator = ChauffeurApp.Aggregator(a => a);
            // Filled first, so the logout has cached reservations and messages to clear.
            await aggregator.RefreshCurrentReservations(true);
            await aggregator.UserMessages.Update(true);
            Assert.NotEmpty(aggregator.CurrentReservations);
            try
            {
                await aggregator.Logout();

                Assert.Null(ApplicationContext.ActiveUser);
                Assert.Null(ApplicationContext.SelectedAccount);
                Assert.Empty(aggregator.CurrentReservations);
                // UserMessages.Value may be null after logout, so null counts as empty.
                Assert.Empty(aggregator.UserMessages.Value ?? Enumerable.Empty<Zalretor.Chauffeur.Entities.API.UserMessage>());
                Assert.Equal(0, aggregator.GetCurrentReservationsCounts().TotalItems);
            }
            finally
            {
                await LogBackIn(aggregator);
            }
            // LogBackIn leaves account 102 selected.
            Assert.Equal("102", ApplicationContext.SelectedAccount.AccountID);
        }

        // a token the server refuses leaves a message and no session (the log-in page then clears the app's data and
        // closes the app, which would end this run)
        [Fact]
        public async Task ATokenTheServerRefusesLeavesAMessageAndNoSession()
        {
            ChauffeurApp.LogIn();
            var aggregator = ChauffeurApp.Aggregator(a => a);
            // Logged out first, so the refused login starts without the app's existing session.
            await aggregator.Logout();
            try
            {
                // LoginAsync returns an account count, 0 for the refused token, and sets
                // LoginMessage.
                Assert.Equal(0, await aggregator.LoginAsync("driver1", "token-rotated"));
                Assert.Equal("Login failed.", ApplicationContext.LoginMessage);
                // The API service's session is not connected afterwards.
                Assert.False(RootWorkItem.Services.Get<IAPIService>().Session.IsConnected);
                Assert.Null(ApplicationContext.ActiveUser);
            }
            finally
            {
                await LogBackIn(aggregator);
            }
        }

        [Fact]
        public async Task UseMocksLogsInAndListsTripsThroughTheMockSession()
        {
            ChauffeurApp.LogIn();
            var aggregator = ChauffeurApp.Aggregator(a => a);
            var original = RootWorkItem.Services.Get<IAPIService>();
            try
            {
                // Replaces the registered IAPIService. An LLMAPIService given null leads to
                // MockSession, as the IsType assertion below checks.
                RootWorkItem.Services.Add<IAPIService>(new LLMAPIService(null));

                int accounts = await aggregator.LoginAsync("driver1", "any-token");
                Assert.True(accounts >= 1);
                // With more than one account, the first associated user is chosen, as the account
                // list would choose it.
                if (accounts > 1)
                {
                    Assert.True(await aggregator.SetAccountUser(ApplicationContext.ActiveUser.AssociatedUsers.First()));
                }
                await aggregator.RefreshCurrentReservations(true);

                Assert.IsType<MockSession>(RootWorkItem.Services.Get<IAPIService>().Session);
                var list = NavigationService.GetViewModel<CurrentReservationsViewModel>();
                ChauffeurApp.OpenFromHome("Current Reservations");
                // Polls until the list page shows the mock's trip for Ann Archer.
                ChauffeurApp.WaitFor(() => list.CurrentReservations?.Any(r => r.PassengerName == "Ann Archer") == true);
            }
            finally
            {
                // The original service is put back before logging back in, so the app talks to its
                // server again.
                RootWorkItem.Services.Add<IAPIService>(original);
                await LogBackIn(aggregator);
            }
        }

        // as the driver does on the log-in page: Log In (the B2C sign-in), then the first account of the list
        internal static async Task LogBackIn(DataAggregatorService aggregator)
        {
            var login = NavigationService.GetViewModel<LoginViewModel>();
            // Clearing the account makes the wait below see the new selection rather than the old
            // one.
            ApplicationContext.SelectedAccount = null;
            // Pressing Log In runs the sign-in, which leads to the account list.
            login.LoginButtonCommand.Execute(null);
            ChauffeurApp.WaitFor(() => login.AccountListIsVisible);
            login.OnAcceptAccountClicked.Execute(login.AccountList[0]);
            // Waits until account 102 is selected and the list has closed.
            ChauffeurApp.WaitFor(() => ApplicationContext.SelectedAccount?.AccountID == "102" && !login.AccountListIsVisible);
            // Reloads current reservations for the selected account.
            await aggregator.RefreshCurrentReservations(true);
        }
    }
}
