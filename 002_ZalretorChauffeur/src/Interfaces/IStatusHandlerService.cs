/*
 * Contract for periodic status reports, a spot-tracking time threshold and an auto-end event.
 */
using System;

namespace Zalretor.Chauffeur.Interfaces
{
    public interface IStatusHandlerService
    {
        event EventHandler AutoEndTrackingValidated;
        int ReportPeriodSeconds { get; set; }
        int MinimumTimeSinceSpotTracking_InMinutes { get; set; }
        void ReportCurrentStatus();
    }
}
