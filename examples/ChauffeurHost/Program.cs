// Does the Android host's part for the chauffeur app, and no more: Android creates the app's MainApplication and
// calls its OnCreate (which builds the MAUI app and so creates App), then creates MainActivity and calls its OnCreate.
// The app's log lines reach the console through its console log provider; at the end the host prints the page on screen.
//
// Usage: ChauffeurHost <vendor API address> [user name] [display name] [access token]
//   e.g. ChauffeurHost http://127.0.0.1:5080/ driver1 "Dana Driver" token-driver1
using System;
using System.Threading;
using Android.Runtime;
using Microsoft.Maui.Controls;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using Zalretor.Chauffeur;
using Zalretor.Chauffeur.Services;

namespace ChauffeurHost
{
    public static class Program
    {
        // how long the screen must stay the same before the host reports it, and how long it waits at most
        private static readonly TimeSpan SettleTime = TimeSpan.FromSeconds(3);
        private static readonly TimeSpan MaximumWait = TimeSpan.FromSeconds(30);

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: ChauffeurHost <vendor API address> [user name] [display name] [access token]");
                return 2;
            }

            // the vendor API the app calls
            AppSettings.APIAddress = args[0];

            // the B2C sign-in service, reached by the app through MSAL's extension points
            string user = args.Length > 1 ? args[1] : "driver1";
            string name = args.Length > 2 ? args[2] : user;
            string token = args.Length > 3 ? args[3] : "token-" + user;
            var b2c = new B2CSignIn.B2CSignInStandIn(user, name, token);
            RootWorkItem.Services.Add<Microsoft.Identity.Client.IMsalHttpClientFactory>(b2c);
            RootWorkItem.Services.Add<Microsoft.Identity.Client.Extensibility.ICustomWebUi>(b2c);

            // Android starts the application, then its main activity
            new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
            new Android.App.Instrumentation().CallActivityOnCreate(new MainActivity(), null);

            WaitForScreen();

            Console.WriteLine($"Main page: {Describe(Application.Current?.MainPage)}");
            Console.WriteLine($"Current view: {Describe(NavigationService.CurrentView)}");
            return 0;
        }

        // waits until the page on screen has stayed the same for SettleTime (the app signs in in the background)
        private static void WaitForScreen()
        {
            DateTime start = DateTime.Now;
            DateTime changed = start;
            Page shown = NavigationService.CurrentView;
            while (DateTime.Now - changed < SettleTime && DateTime.Now - start < MaximumWait)
            {
                Thread.Sleep(250);
                Page current = NavigationService.CurrentView;
                if (current != shown)
                {
                    shown = current;
                    changed = DateTime.Now;
                }
            }
        }

        private static string Describe(Page page)
        {
            return page == null ? "(none)" : page.GetType().FullName;
        }
    }
}
