using System;
using System.Collections.Generic;
using SQLite;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// The signed-in user; also the local table of known users (LocalDataStore.StoreUser).
    /// </summary>
    public class User : AutoPrimaryKey
    {
        public string Username { get; set; }
        public string DisplayName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string ApplicationDeviceID { get; set; }
        // "0" when the user has no tracking driver
        public string TrackingDriverID { get; set; }
        public string Rights { get; set; }
        public bool IsVendorContact { get; set; }
        // number of accounts the user may act for
        public int AvailableAccounts { get; set; }
        public string Salt { get; set; }
        public string SessionHash { get; set; }
        public DateTime LastLogin { get; set; }

        [Ignore]
        public IEnumerable<AccountInfo> AssociatedUsers { get; set; }
    }

    /// <summary>
    /// An account (vendor) the user can act for.
    /// </summary>
    public class AccountInfo
    {
        // an integer, as a string
        public string AccountID { get; set; }
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        // "0" when the user isn't a driver of the account
        public string DriverID { get; set; }
        public string TrackingDriverID { get; set; }

        public override string ToString()
        {
            return AccountName;
        }
    }
}
