/*
 * Checks the home page view model after log-in: its tile counts against the server lists, the
 * account list, the GPS toggle, the call and menu buttons, and how the vehicle plate button hands
 * the chosen vehicle to the plate page. Count reads a tile's TotalCount from home.Actions. It
 * gives -1 when the tile is missing, and -1 never equals a list's count, so a wait on a missing
 * tile doesn't succeed.
 */
using System.Linq;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.ViewModels;
using Zalretor.Chauffeur.Views;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // The home page after log-in.
    public class HomeJobTests
    {
        [Fact]
        public void HomeCountsTheServersListsAndOpensAccountsAndMenu()
        {
            ChauffeurApp.LogIn();
            var home = NavigationService.GetViewModel<HomePageViewModel>();
            var user = ChauffeurApp.Driver;
            // A message is added under the data lock, with an ID built from the current count (h5
            // when five messages exist), so the home count has something new to catch up with.
            lock (ChauffeurApp.Data)
            {
                ((JArray)user["Messages"]).Add(new JObject { ["MessageID"] = "h" + user["Messages"].Count(), ["Topic"] = "Parking", ["Text"] = "Lot C is closed." });
            }

            // home refreshes each time it appears: back from the messages page
            ChauffeurApp.OpenFromHome("Messages");
            // Going back from Messages makes home appear again, and that starts the refresh waited
            // on below.
            NavigationService.GetViewModel<MessagesViewModel>().NavBackClicked.Execute(null);

            // Three tiles are compared with their server lists, and IsRefreshing must be false so
            // the counts are final.
            ChauffeurApp.WaitFor(() => !home.IsRefreshing && Count(home, "Messages") == ((JArray)user["Messages"]).Count
                && Count(home, "Market Reservations") == ((JArray)user["MarketReservations"]).Count
                && Count(home, "Immediate Actions") == ((JArray)user["ImmediateActions"]).Count);
            Assert.Contains(home.Actions, a => a.Name == "Current Reservations");
            Assert.False(home.IsBusy);

            home.AccountClicked.Execute(null);
            Assert.True(home.AccountListIsVisible);
            Assert.Equal(new[] { "Zalretor Airport Cars", "Zalretor Limousine" }, home.AccountList.Select(a => a.AccountName));
            home.OnCancelAccountClicked.Execute(null);
            Assert.False(home.AccountListIsVisible);
            // switching account and back
            foreach (var account in home.AccountList.Reverse().ToList())
            {
                // Walking the list in reverse selects each account in turn and ends on the first
                // one. With two accounts the order is second, then first, which leaves the
                // original selection in place.
                home.AccountClicked.Execute(null);
                home.OnAcceptAccountClicked.Execute(account);
                ChauffeurApp.WaitFor(() => ApplicationContext.SelectedAccount == account && !home.AccountListIsVisible);
            }

            // Toggling twice must flip the flag and then restore it, leaving GPS as the test found
            // it.
            bool gps = home.GPS_Enabled;
            home.GPS_ToggleClicked.Execute(null);
            Assert.NotEqual(gps, home.GPS_Enabled);
            home.GPS_ToggleClicked.Execute(null);
            Assert.Equal(gps, home.GPS_Enabled);

            home.CallLogisticsClicked.Execute(null);
            Assert.Contains(Android.StandIn.AndroidDevice.StartedActivities, i => i.Data?.ToString() == "tel:877-555-0100");

            home.MenuClicked.Execute(null);
            Assert.True(NavigationService.GetView<HomeWrapView>().IsPresented);
            NavigationService.GetView<HomeWrapView>().IsPresented = false;
        }

        [Fact]
        public void VehiclePlateClickedPreselectsTheChosenVehicle()
        {
            ChauffeurApp.LogIn();
            var home = NavigationService.GetViewModel<HomePageViewModel>();

            // The plate page must receive the very object marked selected in the filtered vehicle
            // list. That is null when no vehicle is marked or the list is null.
            home.VehiclePlateClicked.Execute(null);

            var chosen = ApplicationContext.FilteredUserVendorVehicleList?.FirstOrDefault(v => v.VehicleSelected.GetValueOrDefault());
            Assert.Same(chosen, NavigationService.GetViewModel<VehiclePlateViewModel>().SelectedVehicle);
        }

        private static int Count(HomePageViewModel home, string name) => home.Actions.FirstOrDefault(a => a.Name == name)?.TotalCount ?? -1;
    }
}
