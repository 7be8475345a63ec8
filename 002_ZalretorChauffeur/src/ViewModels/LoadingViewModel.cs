/*
 * Holds two view models: one with no behavior of its own, and one that drives the login screen.
 * Login runs a sign-in with the identity service, interactive or silent depending on whether the
 * previous attempt asked for it. It then passes the user name and access token to the data
 * aggregator's LoginAsync. The integer returned picks the path: zero or less signs out and reports
 * failure, one goes straight to the home view, and larger values show the associated accounts so
 * the user can pick or cancel one. UserMessage also follows the application context's login
 * message through an event subscribed in the constructor.
 */
using System;
using Zalretor.Chauffeur.Services;
using Microsoft.Maui.Controls;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;


namespace Zalretor.Chauffeur.ViewModels
{
    class LoadingViewModel : ViewModelBase
    {
        public LoadingViewModel()
        {
        }
    }

    public class LoginViewModel : ViewModelBase
    {
        private string m_message;
        private string m_username;
        private string m_password;
        private bool m_rememberMe;
        private bool m_showSettings;
        private bool m_IsContinueVisible;
        DataAggregatorService m_aggregator;
        private bool m_accountListIsVisible;
        private Entities.API.AccountInfo[] m_accountList;
        /// <summary>
        /// Set after a failed server login so that the next button press signs in interactively; a
        /// successful server login clears it again.
        /// </summary>
        private bool m_intractiveSignOnRequired;

        public LoginViewModel()
        {
            m_aggregator = RootWorkItem.Services.Get<DataAggregatorService>();
            m_rememberMe = AppSettings.RememberMe;

            Zalretor.Chauffeur.Entities.ApplicationContext.LoginMessageChanged += ApplicationContext_LoginMessageChanged;

            m_showSettings = false;
            RaisePropertyChanged("ShowSettingsButton");
        }

        void ApplicationContext_LoginMessageChanged(object sender, EventArgs e)
        {
            // Copies the context's current login message, so text set elsewhere in the app shows
            // on the login screen.
            UserMessage = Zalretor.Chauffeur.Entities.ApplicationContext.LoginMessage;
        }

        /// <summary>
        /// Clears both credential fields, Password first. Each setter raises a change only if the
        /// value actually differs.
        /// </summary>
        public void Reload()
        {
            Password = string.Empty;
            Username = string.Empty;
        }
        
        public string UserMessage
        {
            get { return m_message; }
            set
            {
                // The equality guards in these setters skip the change notification when the value
                // is unchanged.
                if (UserMessage == value)
                    return;

                m_message = value;
                RaisePropertyChanged("UserMessage");
            }
        }

        public string Username
        {
            get { return m_username; }
            set
            {
                if (Username == value)
                    return;

                m_username = value;
                RaisePropertyChanged("Username");
            }
        }

        public string AppVersion
        {
            get { return AppSettings.Version; }
        }

        public string Password
        {
            get { return m_password; }
            set
            {
                if (Password == value)
                    return;

                m_password = value;
                RaisePropertyChanged("Password");
            }
        }

        public bool ShowSettingsButton
        {
            get { return m_showSettings; }
            set
            {
                if (value == ShowSettingsButton)
                    return;

                m_showSettings = value;
                RaisePropertyChanged("ShowSettingsButton");
            }
        }

        public bool IsContinueVisible
        {
            get { return m_IsContinueVisible; }
            set
            {
                if (value == IsContinueVisible)
                    return;

                m_IsContinueVisible = value;
                RaisePropertyChanged("IsContinueVisible");
            }
        }

        public System.Windows.Input.ICommand LoginButtonCommand
        {
            get { return new Microsoft.Maui.Controls.Command(OnLoginButtonClicked); }
        }

        public System.Windows.Input.ICommand SettingsButtonCommand
        {
            get { return new Microsoft.Maui.Controls.Command(OnSettingsClicked); }
        }
        
        public async void OnLoginButtonClicked()
        {
            // The Continue control is hidden while a sign-in is in flight. Every exit path below
            // shows it again, either directly or through the finally block.
            IsBusy = true;
            IsContinueVisible = false;
            Zalretor.Chauffeur.Identity.UserContext results = new Zalretor.Chauffeur.Identity.UserContext();

            // Interactive sign-in is used only when the previous attempt failed at the server
            // step; otherwise the silent sign-in is used.
            if (m_intractiveSignOnRequired)
            {
                results = await Zalretor.Chauffeur.Identity.B2CAuthenticationService.Instance.SignInInteractiveAsync();
            }
            else
            {
                results = await Zalretor.Chauffeur.Identity.B2CAuthenticationService.Instance.SignInAsync();
            }

            
            // A missing result or user name counts as failure. The user is signed out and the
            // screen is reset for another try without contacting the server.
            if (results == null || results.UserName == null)
            {
                Zalretor.Chauffeur.Identity.B2CAuthenticationService.Instance.SignOutAsync();
                UserMessage = "Login failed. Please try logining in again.";
                IsBusy = false;
                IsContinueVisible = true;
                return;
            }
            else
            {
                Username = results.UserName;
            }

            try
            {
                UserMessage = "Contacting server...";
                // Only a non-silent sign-in refreshes the aggregator's session with the new token
                // and shows the location disclosure, followed by the LocationAlways permission
                // request. A silent sign-in skips both prompts.
                if(!results.SignedInSilent)
                {
                    m_aggregator.UpdateSession(results?.AccessToken.ToString());
                    await Application.Current.MainPage.DisplayAlert("Location Reminder", "ZalreTor Chauffeur App collects location data to enable setting you On Location, POB, Enroute and Dropped. The data is also used to locate Chauffeurs and send new trips to Chauffeurs in the area. This location collection occurs even when the app is closed or not in use.", "Close");
                    await Microsoft.Maui.ApplicationModel.Permissions.RequestAsync<Microsoft.Maui.ApplicationModel.Permissions.LocationAlways>();
                }
                // LoginAsync returns an integer whose sign and value choose the next step, as
                // traced below.
                var results2 = await m_aggregator.LoginAsync(Username, results.AccessToken);
                if (results2 <= 0)
                {
                    Zalretor.Chauffeur.Identity.B2CAuthenticationService.Instance.SignOutAsync();
                    // For -5 the screen stays busy for ten seconds before control returns. The
                    // interactive flag is left as it was, and the finally block then restores the
                    // controls.
                    if (results2 == -5)
                    {
                        await Task.Delay(10000);
                        IsBusy = false;
                        return;
                    }
                    else
                    {
                        // Any other non-positive result shows the clear-data instructions and
                        // clears the app's user data through the Android activity manager. It also
                        // forces interactive sign-in on the next attempt.
                        await Application.Current.MainPage.DisplayAlert("Login", "The application is experiencing login issues.  After tapping OK, the app will close and attempt to clear data. If you encounter this message again, please follow these steps:\n 1. Go to your phone's Settings.\n 2. Navigate to Apps (or Application Manager).\n 3. Find 'Zalretor Chauffeur' in the list of apps and tap on it.\n 4. Go to 'Storage' and select 'Clear Data' at the bottom of the screen.\n 5. After clearing data, try logging in again.\n If the issue persists, please contact ZalreTor for further assistance.", "OK");
                        (Android.App.Application.Context.GetSystemService(Android.Content.Context.ActivityService) as Android.App.ActivityManager).ClearApplicationUserData();
                        UserMessage = "No accounts found. Try Again.";
                        m_intractiveSignOnRequired = true;
                        return;
                    }

                }
                else
                {
                    // A positive result clears the interactive flag and any previous message.
                    m_intractiveSignOnRequired = false;
                    UserMessage = string.Empty;
                }

                // A result of exactly 1 goes straight to the home view, after
                // IsFromAccountListOnLogin is set on the vehicle plate view model. For 2 or more,
                // the associated accounts are shown instead.
                if (results2 == 1)
                {
                    try
                    {
                        var vehiclePlateViewModel = NavigationService.GetViewModel<VehiclePlateViewModel>();
                        vehiclePlateViewModel.IsFromAccountListOnLogin = true;
                        NavigationService.SetHomeView<Views.HomeWrapView>(true, true);
                    }
                    catch (Exception e)
                    {
                        // A navigation failure signs out, logs out of the aggregator and asks for
                        // a restart.
                        LogService.Application.Error("LoginViewModel", e.ToString());
                        Zalretor.Chauffeur.Identity.B2CAuthenticationService.Instance.SignOutAsync();
                        m_aggregator.Logout();
                        UserMessage = "Unable to login. Try restarting application";

                    }

                }
                else
                {
                    // Accounts are sorted by name, so accounts named "B" and "A" appear as A then
                    // B. OnAcceptAccountClicked completes the choice.
                    AccountList = Zalretor.Chauffeur.Entities.ApplicationContext.ActiveUser.AssociatedUsers.OrderBy(acct => acct.AccountName).ToArray();
                    AccountListIsVisible = true;
                }
            }
            finally
            {
                // Runs on every path out of the try, including the failure returns, so the session
                // is marked new and the busy state is cleared.
                Zalretor.Chauffeur.Entities.ApplicationContext.isNewSession = true;
                IsBusy = false;
                IsContinueVisible = true;
            }
        }

        public System.Windows.Input.ICommand OnAcceptAccountClicked
        {
            get
            {
                return new Microsoft.Maui.Controls.Command(async (o) =>
                {
                    // A command parameter that is not an AccountInfo becomes null and is still
                    // passed to SetAccountUser.
                    var selectedAccount = o as Entities.API.AccountInfo;
                    await m_aggregator.SetAccountUser(selectedAccount);

                    // The list is hidden only after the account is set. Navigation then follows
                    // the same steps as a single-account login.
                    AccountListIsVisible = false;

                    try
                    {
                        var vehiclePlateViewModel = NavigationService.GetViewModel<VehiclePlateViewModel>();
                        vehiclePlateViewModel.IsFromAccountListOnLogin = true;
                        NavigationService.SetHomeView<Views.HomeWrapView>(true, true);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                });
            }
        }

        public System.Windows.Input.ICommand OnCancelAccountClicked
        {
            get
            {
                return new Microsoft.Maui.Controls.Command(() =>
                {
                    // Backing out of the account list signs the user out, so a new login is needed
                    // to continue.
                    AccountListIsVisible = false;
                    Zalretor.Chauffeur.Identity.B2CAuthenticationService.Instance.SignOutAsync();
                });
            }
        }

        void OnSettingsClicked()
        {
        }

        public bool AccountListIsVisible
        {
            get { return m_accountListIsVisible; }
            // These two setters have no equality guard and raise a change on every assignment.
            private set
            {
                m_accountListIsVisible = value;
                RaisePropertyChanged("AccountListIsVisible");
            }
        }

        public Entities.API.AccountInfo[] AccountList
        {
            get { return m_accountList; }
            private set
            {
                m_accountList = value;
                RaisePropertyChanged("AccountList");
            }
        }
    }
}
