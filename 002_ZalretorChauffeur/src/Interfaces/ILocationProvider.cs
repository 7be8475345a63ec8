/*
 * Describes a platform location source: two change events, on/off and diagnostics switches, metric
 * reads, and a user state the caller can set and read back.
 */
using System;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.Interfaces
{
    // The platform's location source (AndroidLocationProvider)
    public interface ILocationProvider
    {
        event EventHandler LocationChanged;
        event EventHandler ModeChanged;

        bool Enabled { get; set; }
        bool DeviceLocationServiceEnabled { get; set; }
        bool DiagnosticsMode { get; set; }

        void SetupLocationListener();
        LocationMetrics GetLocationMetrics();
        ProviderMetrics GetProviderMetrics();
        /// <summary>
        /// Returns a bool, so a caller can tell whether the state was taken.
        /// </summary>
        bool SetUserState(UserState state);
        UserState GetUserState();
        bool RefreshLocationProvider();
    }
}
