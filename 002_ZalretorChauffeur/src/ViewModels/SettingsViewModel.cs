/*
 * Exposes the settings page as properties that read and write their stores directly instead of
 * caching values. APIAddress and UseMocks go to AppSettings, DebugLogging goes to MAUI Preferences
 * under its own key, and the app type goes to ApplicationContext. Each setter writes first and
 * then raises PropertyChanged, so the bound control re-reads the stored value. The UserChanged
 * handler and the SelectedApplicationType setter re-raise computed properties, because those
 * properties have no setter of their own to announce a change.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using OpenNETCF.MVVM;
using System;
using System.Windows.Input;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Services;

namespace Zalretor.Chauffeur.ViewModels
{
    /// <summary>
    /// The application settings (SettingsView) and the logging settings (LoggingSettingsView), kept in AppSettings.
    /// </summary>
    public class SettingsViewModel : ViewModelBase
    {
        private const string DebugLoggingKey = "DebugLogging";

        public SettingsViewModel()
            : base()
        {
            // Signing in or out changes which of the app-type selector and the app-type label is
            // visible.
            ApplicationContext.UserChanged += (s, e) =>
            {
                RaisePropertyChanged(nameof(ShowAppTypeSelector));
                RaisePropertyChanged(nameof(ShowAppTypeLabel));
            };
        }

        public ICommand BackClicked
        {
            get
            {
                return new Command(async () =>
                {
                    var navigation = NavigationService.Navigation;
                    // A page opened as a modal is popped off the modal stack. Otherwise, or when
                    // Navigation is null, the page goes back through NavigationService.
                    if (navigation != null && navigation.ModalStack.Count > 0)
                        await navigation.PopModalAsync();
                    else
                        await NavigationService.NavigateBack(true);
                });
            }
        }

        public ICommand DefaultAPIButtonClicked
        {
            get
            {
                return new Command(() =>
                {
                    // The value goes through the APIAddress setter, so it is both stored and
                    // announced to the binding.
                    APIAddress = AppSettings.GetDefaultAPIAddress();
                });
            }
        }

        public string APIAddress
        {
            get { return AppSettings.APIAddress; }
            set
            {
                AppSettings.APIAddress = value;
                RaisePropertyChanged(nameof(APIAddress));
            }
        }

        public bool UseMocks
        {
            get { return AppSettings.UseMockEnvironment; }
            set
            {
                AppSettings.UseMockEnvironment = value;
                RaisePropertyChanged(nameof(UseMocks));
            }
        }

        public bool DebugLogging
        {
            // Reads false when the key has never been written.
            get { return Preferences.Default.Get(DebugLoggingKey, false); }
            set
            {
                Preferences.Default.Set(DebugLoggingKey, value);
                RaisePropertyChanged(nameof(DebugLogging));
            }
        }

        /// <summary>
        /// Fixed at true, so the app-type section is always visible; only the choice between
        /// selector and label varies.
        /// </summary>
        public bool ShowAppType => true;

        // the application type can be changed only while no one is signed in
        public bool ShowAppTypeSelector => ApplicationContext.ActiveUser == null;

        public bool ShowAppTypeLabel => !ShowAppTypeSelector;

        /// <summary>
        /// Enum.GetValues lists every AppType member, so a new member appears in the picker without
        /// any change here.
        /// </summary>
        public AppType[] AvailableApplicationTypes => (AppType[])Enum.GetValues(typeof(AppType));

        public AppType SelectedApplicationType
        {
            get { return ApplicationContext.CurrentAppType; }
            set
            {
                ApplicationContext.CurrentAppType = value;
                RaisePropertyChanged(nameof(SelectedApplicationType));
                // the default API address depends on the application type
                RaisePropertyChanged(nameof(APIAddress));
            }
        }
    }
}
