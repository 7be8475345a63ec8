/*
 * Tests the settings screen and the main menu by resolving their view models from
 * NavigationService after ChauffeurApp has started or logged in, then setting properties or
 * selecting menu items and checking the visible effects. The settings test checks that view-model
 * setters write through to AppSettings, and that debug logging obeys its switch, using Recorder to
 * capture what reaches the log provider. The menu tests pick items by their text and then watch
 * Page.Alerts, started activities and the current view. Tests that change the API address, the
 * mock setting or the signed-in user put them back in finally blocks.
 */
using System.IO;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Interfaces;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.ViewModels;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Jobs
{
    // The settings and the main menu.
    public class SettingsJobTests
    {
        [Fact]
        public void SettingsAreKeptInAppSettings()
        {
            ChauffeurApp.Start();
            var settings = NavigationService.GetViewModel<SettingsViewModel>();
            try
            {
                // The assertion reads AppSettings, not the view model, so it only passes if the
                // setter writes the value through.
                settings.APIAddress = "http://127.0.0.1:1/api/";
                Assert.Equal("http://127.0.0.1:1/api/", AppSettings.APIAddress);
                // The default button takes the address from GetDefaultAPIAddress; the finally
                // block later replaces it with the running API's base address.
                settings.DefaultAPIButtonClicked.Execute(null);
                Assert.Equal(AppSettings.GetDefaultAPIAddress(), AppSettings.APIAddress);

                settings.UseMocks = true;
                Assert.True(AppSettings.UseMockEnvironment);

                // debug entries are written only while DebugLogging is on
                var written = new Recorder();
                settings.DebugLogging = true;
                // Both logs share one Recorder, so Messages keeps the accepted writes in order;
                // the second entry must be dropped because DebugLogging was turned off before that
                // Debug call.
                new ApplicationLog(written).Debug("test", "shown");
                settings.DebugLogging = false;
                new ApplicationLog(written).Debug("test", "hidden");
                Assert.Equal(new[] { "shown" }, written.Messages);
            }
            finally
            {
                // Puts back the running API's address and turns mocks off, even after a failed
                // assertion.
                settings.APIAddress = ChauffeurApp.Api.BaseAddress;
                settings.UseMocks = false;
            }
        }

        [Fact]
        public void LegalNoticesShowTheEmbeddedTexts()
        {
            ChauffeurApp.LogIn();
            var menu = NavigationService.GetViewModel<MainMenuViewModel>();
            // Alerts from earlier tests stay in Page.Alerts, so the count taken here lets
            // Skip(before) look only at new ones.
            int before = Page.Alerts.Count;

            menu.SelectedItem = menu.MenuItems.First(i => i.Text == "Legal Notices");

            // Waits for at least two new alerts; the assertion then requires exactly two "Legal
            // Notices" alerts, with file 1's text before file 2's.
            ChauffeurApp.WaitFor(() => Page.Alerts.Count >= before + 2);
            var shown = Page.Alerts.Skip(before).Where(a => a.Title == "Legal Notices").Select(a => a.Message).ToArray();
            Assert.Equal(new[] { Notice("LegalNotices1.txt"), Notice("LegalNotices2.txt") }, shown);
        }

        /// <summary>
        /// Reads the expected text from the app's Constants source folder, so the test compares
        /// against the file in the repository.
        /// </summary>
        private static string Notice(string name)
            => File.ReadAllText(ChauffeurApp.RepositoryFile("002_ZalretorChauffeur", "src", "Constants", name));

        private class Recorder : ILoggerProvider
        {
            public System.Collections.Generic.List<string> Messages { get; } = new System.Collections.Generic.List<string>();

            /// <summary>
            /// Keeps only the message text, ignoring level and tag, and reports success for every
            /// write.
            /// </summary>
            public bool WriteLogFile(Zalretor.Chauffeur.Constants.LogLevel level, string tag, string message)
            {
                Messages.Add(message);
                return true;
            }
        }
    
        [Fact]
        public async System.Threading.Tasks.Task TheMenuSendsTheLogFilesAndSignsOut()
        {
            ChauffeurApp.LogIn();
            var menu = NavigationService.GetViewModel<MainMenuViewModel>();

            menu.SelectedItem = menu.MenuItems.First(i => i.Text == "Feedback");

            // Last takes the most recent send-multiple intent, so one started by an earlier test
            // is not picked up as long as this selection starts a new one.
            var mail = Android.StandIn.AndroidDevice.StartedActivities.Last(i => i.Action == Android.Content.Intent.ActionSendMultiple);
            Assert.StartsWith("iChauffeur Android Log files from v", mail.GetStringExtra(Android.Content.Intent.ExtraSubject));
            Assert.NotEmpty(mail.GetParcelableArrayListExtra(Android.Content.Intent.ExtraStream));

            menu.SelectedItem = menu.MenuItems.First(i => i.Text == "Sign Out");
            // The sign-in service is fetched before the try block so the finally block can always
            // reset Refuse.
            var signIn = (B2CSignIn.B2CSignInStandIn)OpenNETCF.IoC.RootWorkItem.Services.Get<Microsoft.Identity.Client.Extensibility.ICustomWebUi>();
            try
            {
                ChauffeurApp.WaitFor(() => ApplicationContext.ActiveUser == null && NavigationService.CurrentView is Zalretor.Chauffeur.Views.LoginView);
                Assert.Contains(Page.Alerts, a => a.Title == "Log Out");

                // a sign-in the driver breaks off leaves its message and Continue to try again
                var login = NavigationService.GetViewModel<LoginViewModel>();
                signIn.Refuse = true;
                login.LoginButtonCommand.Execute(null);
                ChauffeurApp.WaitFor(() => login.UserMessage == "Login failed. Please try logining in again.");
                Assert.True(login.IsContinueVisible);
                Assert.False(login.IsBusy);
            }
            finally
            {
                signIn.Refuse = false;
                // Logs back in so the tests that follow find a signed-in user, whether or not the
                // assertions above passed.
                await AggregatorJobTests.LogBackIn(ChauffeurApp.Aggregator(a => a));
            }
        }
    }
}
