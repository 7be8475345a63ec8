using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Entities
{
    /// <summary>
    /// The app-wide state of the session: who is signed in, for which account, the current reservation,
    /// the network and the vehicle choice. Each change is announced by its event.
    /// </summary>
    public static class ApplicationContext
    {
        private static User s_activeUser;
        private static AccountInfo s_selectedAccount;
        private static string s_currentReservationID;
        private static bool s_networkDown;
        private static string s_loginMessage;
        private static string s_selectedVehicleName;
        private static ObservableCollection<UserVendorVehicle> s_filteredUserVendorVehicleList = new ObservableCollection<UserVendorVehicle>();

        public static event EventHandler UserChanged;
        public static event Action<AccountInfo> SelectedAccountChanged;
        public static event Action CurrentReservationChanged;
        public static event EventHandler NetworkStatusChanged;
        public static event EventHandler LoginMessageChanged;
        public static event EventHandler VehicleChanged;

        public static AppType CurrentAppType { get; set; } = AppType.iChauffer;

        // set at sign-in until the app has started the new session's services
        public static bool isNewSession { get; set; }

        public static User ActiveUser
        {
            get { return s_activeUser; }
            set
            {
                s_activeUser = value;
                UserChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The accounts the active user may act for.
        /// </summary>
        public static IEnumerable<AccountInfo> AllAccounts
        {
            get { return s_activeUser?.AssociatedUsers ?? Enumerable.Empty<AccountInfo>(); }
        }

        public static AccountInfo SelectedAccount
        {
            get { return s_selectedAccount; }
            set
            {
                s_selectedAccount = value;
                SelectedAccountChanged?.Invoke(value);
            }
        }

        public static string CurrentReservationID
        {
            get { return s_currentReservationID; }
            set
            {
                if (s_currentReservationID == value)
                {
                    return;
                }
                s_currentReservationID = value;
                CurrentReservationChanged?.Invoke();
            }
        }

        public static bool HasCurrentReservation
        {
            get { return !string.IsNullOrEmpty(s_currentReservationID); }
        }

        public static bool IsCurrentReservation(string reservationID)
        {
            return HasCurrentReservation && string.Equals(s_currentReservationID, reservationID, StringComparison.Ordinal);
        }

        public static bool NetworkDown
        {
            get { return s_networkDown; }
            set
            {
                if (s_networkDown == value)
                {
                    return;
                }
                s_networkDown = value;
                NetworkStatusChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        public static string LoginMessage
        {
            get { return s_loginMessage; }
            set
            {
                s_loginMessage = value;
                LoginMessageChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        public static List<VehicleCollection> AllowedVehicleList { get; set; }

        /// <summary>
        /// The name of the vehicle chosen last; setting it announces VehicleChanged.
        /// </summary>
        public static string SelectedVehicleName
        {
            get { return s_selectedVehicleName; }
            set
            {
                s_selectedVehicleName = value;
                VehicleChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The vendor vehicles the user picks from. Setting a list with a selected vehicle takes its name
        /// as SelectedVehicleName, which announces VehicleChanged.
        /// </summary>
        public static ObservableCollection<UserVendorVehicle> FilteredUserVendorVehicleList
        {
            get { return s_filteredUserVendorVehicleList; }
            set
            {
                s_filteredUserVendorVehicleList = value;
                var selected = value?.FirstOrDefault(v => v.VehicleSelected ?? false);
                if (selected != null)
                {
                    SelectedVehicleName = selected.ItemName;
                }
            }
        }

        /// <summary>
        /// Logs an error through the log service, if one is registered.
        /// </summary>
        public static void TrackError(string source, string message)
        {
            OpenNETCF.IoC.RootWorkItem.Services.Get<ILogService>()?.Application?.Error(source, message);
        }
    }
}
