/*
 * Builds a menu of actions and runs the action of whichever item is picked. BuildMenu assembles
 * the item list once in the constructor and again on every user change from the application
 * context, together with the driver name and image. Each item carries its own click handler;
 * SelectedItem executes that handler and then resets itself, so the list never keeps a selection.
 * Signing out asks for confirmation, signs out of the identity service and logs out of the data
 * aggregator before quitting the app.
 */
using System.Windows.Input;
using OpenNETCF.ComponentModel;
using OpenNETCF.IoC;
using OpenNETCF.MVVM;
using OpenNETCF.Extensions;
using System.Collections.Generic;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Services;
using Zalretor.Chauffeur.Views;
using Microsoft.Maui.Controls;
using Zalretor.Chauffeur.Interfaces;


namespace Zalretor.Chauffeur.ViewModels
{
    class MainMenuViewModel : ViewModelBase
    {
        /// <summary>
        /// One menu entry: display text, image file name, and the action to run when it is picked.
        /// Image may be null, as it is for Legal Notices.
        /// </summary>
        public class MenuItem
        {
            public MenuItem()
            { }

            public MenuItem(string text, string image)
            {
                Text = text;
                Image = image;
            }

            public MenuItem(string text, string image, Action clickHandler)
            {
                Text = text;
                Image = image;
                ClickHandler = clickHandler;
            }

            public string Text { get; set; }
            public string Image { get; set; }
            public Action ClickHandler { get; set; }
        }

        public MenuItem[] MenuItems { get; private set; }
        MenuItem m_item = null;
        ImageSource m_driverImage;
        public string DriverName { get; private set; }
        DataAggregatorService m_aggregator;
        Zalretor.Chauffeur.Entities.API.DriverPhoto m_driverPhoto;

        public MainMenuViewModel()
        {
            m_aggregator = RootWorkItem.Services.GetOrCreate<DataAggregatorService>();

            // Name and image load here only if a user is already active; later users arrive
            // through UserChanged.
            if (Zalretor.Chauffeur.Entities.ApplicationContext.ActiveUser != null)
            {
                DriverName = Zalretor.Chauffeur.Entities.ApplicationContext.ActiveUser.DisplayName;
                LoadDriverImage();
            }

            Zalretor.Chauffeur.Entities.ApplicationContext.UserChanged += ApplicationContext_UserChanged;
            BuildMenu();
        }

        public async void LoadDriverImage()
        {
            // Does nothing until photo bytes are present. The stream factory builds a new
            // MemoryStream over the same bytes each time the image is read.
            if (m_driverPhoto?.Image != null)
            {
                DriverImageSource = ImageSource.FromStream(() =>
                {
                    return new MemoryStream(m_driverPhoto.Image);
                });
            }
        }

        public ImageSource DriverImageSource
        {
            get { return m_driverImage; }
            set
            {
                m_driverImage = value;
                RaisePropertyChanged(nameof(DriverImageSource));
            }
        }

        void ApplicationContext_UserChanged(object sender, EventArgs e)
        {
            if (Zalretor.Chauffeur.Entities.ApplicationContext.ActiveUser != null)
            {
                DriverName = Zalretor.Chauffeur.Entities.ApplicationContext.ActiveUser.DisplayName;
                // DriverName has a private auto setter with no notification, so the change is
                // raised here by hand.
                RaisePropertyChanged("DriverName");
                LoadDriverImage();
            }

            // The menu is rebuilt even when no user is active.
            BuildMenu();

        }

        private void BuildMenu()
        {
            // Both texts come from embedded resources, and a missing resource gives null.
            string legalNoticesText1 = LoadString("Zalretor.Chauffeur.Constants.LegalNotices1.txt");
            string legalNoticesText2 = LoadString("Zalretor.Chauffeur.Constants.LegalNotices2.txt");

            List<MenuItem> items = new List<MenuItem>();

            try
            {
                // The Feedback item appears only when a feedback sender is available and can send
                // email. Any error here is logged at info level, and the rest of the menu is still
                // built.
                var feedback = RootWorkItem.Items.GetFirstOrCreate<ISendFeedback>();
                if (feedback != null && feedback.CanSendEmail)
                {
                    items.Add(new MenuItem("Feedback", "upload.png",
                        () =>
                        {
                            feedback.SendLogFilesViaEmail(AppSettings.GetDefaultEmailLogAddress());
                        }));
                }
            }
            catch (Exception ex)
            {
                LogService.Application.Info("MainMenuViewModel", ex.ToString());
            }

            // Sign Out, Notifications and Privacy Policy are always added, in that order, after
            // any Feedback item.
            items.Add(new MenuItem("Sign Out", "signout.png", OnSignOutClick));
            items.Add(new MenuItem("Notifications", "pushnotificationbell.png", OnPushNotificationsClick));
            items.Add(new MenuItem("Privacy Policy", "privacy_policy.png", () => { Browser.OpenAsync("https://www.reservations.example/ClientWebNew/#/privacypolicy"); }));

            // Legal Notices is added only when the first text is non-empty. It shows the two texts
            // in two consecutive alerts, the second after the first is dismissed.
            if (!string.IsNullOrEmpty(legalNoticesText1))
            {
                items.Add(new MenuItem("Legal Notices", null, async () =>
                {
                    await Application.Current.MainPage.DisplayAlert("Legal Notices", legalNoticesText1, "OK");
                    await Application.Current.MainPage.DisplayAlert("Legal Notices", legalNoticesText2, "OK");
                }));
            }

            MenuItems = items.ToArray();
            RaisePropertyChanged("MenuItems");

        }

        private string LoadString(string name)
        {
            string contents = null;

            // Resources are looked up by full manifest name in the assembly that defines this
            // object's runtime type.
            var typeInfo = System.Reflection.IntrospectionExtensions.GetTypeInfo(this.GetType());
            var assembly = typeInfo.Assembly;
            var stream = assembly.GetManifestResourceStream(name);
            if (stream != null)
            {
                using (var reader = new StreamReader(stream))
                {
                    contents = reader.ReadToEnd();
                }
            }
            return contents;
        }

        public MenuItem SelectedItem
        {
            get
            {
                // Always reads as null, so a bound list shows no lasting selection and the same
                // item can be picked again.
                return null;
            }
            // Runs the item's handler synchronously, then clears the field and raises a change so
            // the binding reads null back.
            set
            {
                m_item = value;
                if (value != null && value.ClickHandler != null)
                {
                    value.ClickHandler();
                }

                m_item = null;
                RaisePropertyChanged("SelectedItem");
            }
        }

        void OnEditProfileClick()
        {
        }

        void OnSettingsClick()
        {
            NavigationService.ShowModal<SettingsView>(true);
        }

        void OnHistoryClick()
        {
        }

        void OnMaintenanceClick()
        {
            NavigationService.NavigateForward<PlatformTestView>(true);
        }

        void OnSignOutClick()
        {
            // The confirmation continuation may run off the UI thread, so the UI steps are posted
            // to the main thread.
            NavigationService.GetRegisteredView<MainMenuViewModel>(this).DisplayAlert("Log Out", "Do you want to Log Out?", "Yes", "No").ContinueWith(async t =>
            {
                if (t.Result)
                {
                    // On Yes, the login screen's Continue control is made visible and the identity
                    // sign-out is awaited. Then the menu closes, the aggregator logs out, and
                    // after a 500 ms pause the app quits and the login view is set as home.
                    NavigationService.GetViewModel<LoginViewModel>().IsContinueVisible = true;
                    await Zalretor.Chauffeur.Identity.B2CAuthenticationService.Instance.SignOutAsync();
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        CloseMenu();
                        RootWorkItem.Services.Get<Zalretor.Chauffeur.Services.DataAggregatorService>().Logout();
                        await Task.Delay(500);
                        Application.Current.Quit();
                        NavigationService.SetHomeView<Views.LoginView>(true, true);
                    });
                }
            });
        }

        void OnPushNotificationsClick()
        {
            NavigationService.NavigateForward<PushNotificationsView>(false);
        }

        public ICommand CloseMenuClicked
        {
            get
            {
                return new Command(() =>
                {
                    CloseMenu();
                });
            }
        }

        private void CloseMenu()
        {
            // Closing the menu sets IsPresented to false on the home wrap view.
            var homeWrapView = NavigationService.GetView<HomeWrapView>();
            homeWrapView.IsPresented = false;
        }

    }
}
