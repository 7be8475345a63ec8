using System.Diagnostics;
using Android.Runtime;
using B2CSignIn;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensibility;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using VendorApi;
using Zalretor.Chauffeur;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.ViewModels;
using Xunit;

namespace Enterprise.Tests.Chauffeur
{
    // Starts the app once per test run as the Android host does, against the vendor API stand-in (in-process, on
    // 127.0.0.1, with data the tests write) and the sign-in stand-in.
    internal static class ChauffeurApp
    {
        private static readonly object s_lock = new object();
        private static bool s_started;

        public static VendorApiServer Api { get; private set; }

        public static JObject Data => Api.Data;

        // the page on screen right after Android started the app
        public static Microsoft.Maui.Controls.Page FirstPage { get; private set; }

        public static JObject Driver => (JObject)Data["Users"][0];

        // how long ago Android started the app
        public static Stopwatch SinceStart { get; } = new Stopwatch();

        public static void Start()
        {
            // The flag is set only at the end, so a start that throws is tried again on the next
            // call, with a new data file and server.
            lock (s_lock)
            {
                if (s_started)
                {
                    return;
                }
                // The API works on a fresh temporary copy, unique per run, so the tests' writes
                // never touch the sample file in the repository.
                string dataFile = Path.Combine(Path.GetTempPath(), "chauffeur-tests-" + Guid.NewGuid().ToString("N") + ".json");
                File.WriteAllText(dataFile, TestData());
                Api = VendorApiServer.Start(0, dataFile);
                AppSettings.APIAddress = Api.BaseAddress;

                var signIn = new B2CSignInStandIn("driver1", "Dana Driver", "token-driver1");
                RootWorkItem.Services.Add<IMsalHttpClientFactory>(signIn);
                RootWorkItem.Services.Add<ICustomWebUi>(signIn);

                // the device has a dialer and an email app (the menu offers to send the log files when it has)
                Android.StandIn.AndroidDevice.InstalledActivities[Android.Content.Intent.ActionDial] = new Android.Content.ComponentName("com.android.dialer", "DialtactsActivity");
                Android.StandIn.AndroidDevice.InstalledActivities[Android.Content.Intent.ActionSendMultiple] = new Android.Content.ComponentName("com.example.mail", "ComposeActivity");
                // Started just before OnCreate, so SinceStart measures from app creation.
                SinceStart.Start();
                new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
                new Android.App.Instrumentation().CallActivityOnCreate(new MainActivity(), null);
                FirstPage = Microsoft.Maui.Controls.Application.Current.MainPage;
                s_started = true;
            }
        }

        // The app signs in by itself at start; the driver then picks the first account (the data has two).
        public static void LogIn()
        {
            Start();
            var login = NavigationService.GetViewModel<LoginViewModel>();
            // The selected account is static, so a later test that finds one already set skips
            // account selection.
            if (Zalretor.Chauffeur.Entities.ApplicationContext.SelectedAccount == null)
            {
                // The app either shows the account list or has already chosen an account by
                // itself.
                WaitFor(() => login.AccountListIsVisible || Zalretor.Chauffeur.Entities.ApplicationContext.SelectedAccount != null);
                if (login.AccountListIsVisible)
                {
                    login.OnAcceptAccountClicked.Execute(login.AccountList[0]);
                }
                WaitFor(() => Zalretor.Chauffeur.Entities.ApplicationContext.SelectedAccount != null);
            }
            // each job starts from home, where the tab bar's Home button brings the driver
            WaitFor(() => Microsoft.Maui.Controls.Application.Current.MainPage is Microsoft.Maui.Controls.NavigationPage);
            // Wait blocks the test thread until the navigation task finishes.
            NavigationService.ShowHome().Wait();
            WaitFor(() => !NavigationService.GetViewModel<HomePageViewModel>().IsRefreshing);
        }

        // the driver taps one of the home page's actions (Current Reservations, Messages, ...)
        public static void OpenFromHome(string action)
        {
            var home = NavigationService.GetViewModel<HomePageViewModel>();
            // Single throws if no action, or more than one, has this name.
            home.ActionOptionSelected.Execute(home.Actions.Single(a => a.Name == action));
        }

        public static T Aggregator<T>(Func<DataAggregatorService, T> get) => get(RootWorkItem.Services.Get<DataAggregatorService>());

        // an element is on screen when it and all its ancestors are visible
        public static bool Shown(Element element)
            => element == null || ((element as VisualElement)?.IsVisible != false && Shown(element.Parent));

        // whether the app has shown an alert with this message
        public static bool Alerted(string message)
        {
            lock (Page.Alerts)
            {
                // Any enumerates the list, so the list's lock is held while it runs.
                return Page.Alerts.Any(a => a.Message == message);
            }
        }

        // a finger on a view on screen and enabled: a button's click, else the view's tap recognizer
        public static void Tap(View view)
        {
            Assert.True(view != null && Shown(view) && view.IsEnabled, "not on screen");
            if (view is Button button)
            {
                button.SendClicked();
                return;
            }
            var tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            Assert.True(tap != null, "nothing to tap");
            tap.SendTapped(view);
        }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            // The condition is polled every 100 ms and checked before the time limit, so one
            // already true returns at once.
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting for the app");
                Thread.Sleep(100);
            }
        }

        // the vendor API's data: the stand-in's sample store, which the tests change through the app
        public static string TestData() => File.ReadAllText(RepositoryFile("stubs", "VendorApi", "sample-data.json"));

        // a file of this repository, found from the test assembly's folder up
        public static string RepositoryFile(params string[] path)
        {
            string root = AppContext.BaseDirectory;
            // At the file-system root GetDirectoryName gives null and Path.Combine throws, so a
            // missing Enterprise.sln ends in an exception, not an endless loop.
            while (!File.Exists(Path.Combine(root, "Enterprise.sln")))
            {
                root = Path.GetDirectoryName(root);
            }
            return Path.Combine(root, Path.Combine(path));
        }
    }
}
