/*
 * Exercises the app's background work against the shared server data in ChauffeurApp: status
 * reports, session expiry, the door-stop notification service, push notifications and the
 * minimum-version check. Each test logs in first. It then triggers the work directly or through a
 * view model and polls ChauffeurApp.WaitFor until the server data, the alerts or the device's
 * records show the effect, because that work finishes asynchronously. Tests that change shared
 * state (the session, MinAppVersion) put it back in a finally block, so later tests start logged
 * in with the usual data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Firebase.Messaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Platform;
using Zalretor.Chauffeur.Platforms.Android;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.ViewModels;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // What runs in the background.
    public class BackgroundJobTests
    {
        [Fact]
        public void TheStatusHandlerReportsLocationAndBattery()
        {
            ChauffeurApp.LogIn();
            // The device reports this fixed position. Only the latitude is checked below, to three
            // decimal places.
            Microsoft.Maui.Devices.Sensors.Geolocation.DeviceLocation = new Microsoft.Maui.Devices.Sensors.Location(40.7536, -73.9767) { Accuracy = 5 };
            // Counting reports before the call lets the wait below spot a new report even when
            // earlier tests left reports behind. A missing list counts as zero.
            int before = ChauffeurApp.Driver["StatusReports"]?.Count() ?? 0;

            // what the report loop does each period
            ((StatusHandlerService)RootWorkItem.Services.Get<IStatusHandlerService>()).ReportCurrentStatus();

            ChauffeurApp.WaitFor(() => (ChauffeurApp.Driver["StatusReports"]?.Count() ?? 0) > before);
            var report = ChauffeurApp.Driver["StatusReports"].Last();
            // xUnit rounds both values to three places before comparing, so a reported 40.75361
            // and the expected 40.7536 both become 40.754 and match.
            Assert.Equal(40.7536, (double)report["Latitude"], 3);
            Assert.NotNull(report["BatteryRemaining"]);
        }

        [Fact]
        public async Task AnExpiredSessionLogsOutWithAnAlert()
        {
            ChauffeurApp.LogIn();
            // The aggregator is captured while still logged in, so the finally block can log back
            // in with it after the session is gone.
            var aggregator = ChauffeurApp.Aggregator(a => a);
            // Alerts already shown are skipped by the wait below, so a Session Expired alert left
            // by an earlier test can't satisfy it.
            int before = Page.Alerts.Count;
            try
            {
                // the server answers 401 to a session it doesn't know
                await RootWorkItem.Services.Get<IAPIService>().Session.SessionHeartBeat("expired-session");

                ChauffeurApp.WaitFor(() => Page.Alerts.Skip(before).Any(a => a.Title == "Session Expired"));
                // the app logs out (the server's session too) and shows the log-in page
                ChauffeurApp.WaitFor(() => ApplicationContext.ActiveUser == null && !RootWorkItem.Services.Get<IAPIService>().Session.IsConnected);
            }
            finally
            {
                // Runs even when a wait fails, so the next test doesn't start from a logged-out
                // app.
                await AggregatorJobTests.LogBackIn(aggregator);
            }
        }
    
        [Fact]
        public void DoorStopServiceShowsTheDriverIsLoggedIn()
        {
            ChauffeurApp.LogIn();
            // MainActivity asked Android to start it when the user logged in
            Assert.Contains(Android.StandIn.AndroidDevice.StartedServices, i => i.Component?.ClassName == typeof(DoorStopService).FullName);

            // The service is started by hand with no intent, and the notification it shows is read
            // back below.
            new DoorStopService().OnStartCommand(null, 0, 7);

            var shown = NotificationManager.FromContext(Android.App.Application.Context).Active[1];
            // The expected title prefix follows the driver's reservation state, so the test holds
            // whether or not the shared data gives them a current reservation.
            Assert.StartsWith(ApplicationContext.HasCurrentReservation ? "On Reservation" : "Logged in", shown.Extras.GetString("android.title"));
        }

        [Fact]
        public async Task PushNotificationsReachTheStatusBarsWhileTurnedOn()
        {
            ChauffeurApp.LogIn();
            var settings = NavigationService.GetViewModel<PushNotificationsViewModel>();
            var home = NavigationService.GetViewModel<HomePageViewModel>();
            // Firebase gives the device its token
            ((Plugin.Firebase.CloudMessaging.FirebaseCloudMessagingImplementation)Plugin.Firebase.CloudMessaging.CrossFirebaseCloudMessaging.Current).OnTokenRefresh("fcm-device-1");
            // The same token goes to both the Firebase plugin and the app's push service. The
            // waits that follow check first the settings page and then the server's record.
            AndroidNotificationService.PushNotificationService.OnNewToken("fcm-device-1");
            ChauffeurApp.WaitFor(() => settings.DeviceID == "fcm-device-1");
            // the server learns where to send notifications, and whether the driver wants them
            ChauffeurApp.WaitFor(() => (string)ChauffeurApp.Driver["ApplicationDeviceID"] == "fcm-device-1");
            settings.NotificationsEnabled = true;
            ChauffeurApp.WaitFor(() => ChauffeurApp.Driver["NotificationsFlag"]?.Value<bool>() == true);

            // a message from the dispatch system carries data; one from the passenger app, a notification
            new AndroidNotificationListener().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { ["title"] = "Trip", ["body"] = "Trip 4411 was assigned to you" }, null));
            new AndroidNotificationListener().OnMessageReceived(new RemoteMessage(null, new RemoteMessage.Notification("Passenger", "I am at door 4")));

            // The data message must land in the home page's list. The notification message is
            // looked for among the notifications posted on the device.
            ChauffeurApp.WaitFor(() => home.Notifications.Any(n => n.Text == "Trip 4411 was assigned to you"));
            var posted = NotificationManager.FromContext(Android.App.Application.Context).Posted;
            Assert.Contains(posted, p => p.Value.Extras.GetString("android.title") == "Passenger");
            // Clicking a notification in the home list removes it from that list.
            home.Notifications.Single(n => n.Text == "Trip 4411 was assigned to you").ClickAction();
            Assert.DoesNotContain(home.Notifications, n => n.Text == "Trip 4411 was assigned to you");

            settings.NotificationsEnabled = false;
            // Waiting for IsBusy to clear and for the server flag to turn false makes sure the
            // switch-off is saved before the next message arrives.
            ChauffeurApp.WaitFor(() => !settings.IsBusy && !settings.NotificationsEnabled && ChauffeurApp.Driver["NotificationsFlag"].Value<bool>() == false);
            new AndroidNotificationListener().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { ["body"] = "Trip 4412 was assigned to you" }, null));
            // Absence can't be waited for, so a short pause gives a message that should have been
            // dropped time to show up.
            await Task.Delay(300);
            Assert.DoesNotContain(home.Notifications, n => n.Text == "Trip 4412 was assigned to you");

            // the next log-in tells the server the device's id again
            lock (ChauffeurApp.Data)
            {
                // Clearing the stored device id under the data lock means any value found after
                // the next log-in must come from that log-in.
                ChauffeurApp.Driver["ApplicationDeviceID"] = null;
            }
            await ChauffeurApp.Aggregator(a => a.Logout());
            await AggregatorJobTests.LogBackIn(ChauffeurApp.Aggregator(a => a));
            Assert.Equal("fcm-device-1", (string)ChauffeurApp.Driver["ApplicationDeviceID"]);
        }

        [Fact]
        public async Task AnOutdatedAppIsSentToTheStore()
        {
            ChauffeurApp.LogIn();
            int before = Page.Alerts.Count;
            // The current minimum is kept so the finally block can restore it, and later tests
            // don't log in against the raised value.
            var minimum = ChauffeurApp.Data["MinAppVersion"];
            lock (ChauffeurApp.Data)
            {
                // A minimum of 999.0 is set so that the running app version counts as outdated.
                ChauffeurApp.Data["MinAppVersion"] = "999.0";
            }
            try
            {
                // The forced refresh of user messages is the step the test relies on to run the
                // version check.
                await ChauffeurApp.Aggregator(a => a.UserMessages.Update(true));

                ChauffeurApp.WaitFor(() => Page.Alerts.Skip(before).Any(a => a.Title == "Upgrade Required"));
                // Browser.Opened is read under its own lock, so the poll doesn't read the list
                // while the app adds to it.
                ChauffeurApp.WaitFor(() => { lock (Browser.Opened) return Browser.Opened.Contains(AppSettings.GetAppStoreUpdate); });
            }
            finally
            {
                lock (ChauffeurApp.Data)
                {
                    ChauffeurApp.Data["MinAppVersion"] = minimum;
                }
            }
        }
    }
}
