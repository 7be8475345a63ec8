using System;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;

namespace Zalretor.Chauffeur.Services
{
    /// <summary>
    /// How often, in seconds, the device reports its status while a reservation is current, by the trip's state
    /// (StatusHandlerService asks for it whenever the current reservation or its state changes).
    /// </summary>
    public class ReportTimeService
    {
        /// <summary>
        /// For this long after the passenger is on board the device reports at the en-route rate (the departure
        /// from the pickup); then at the logged-on rate. StatusHandlerService asks again once it has passed.
        /// </summary>
        public static TimeSpan POB_PingRateDelay { get; } = TimeSpan.FromMinutes(5);

        // The current time (UTC); tests may replace it.
        public Func<DateTime> GetUtcNow { get; set; } = () => DateTime.UtcNow;

        /// <summary>
        /// The report interval in seconds for the reservation; null when there is no reservation. Never shorter
        /// than the en-route rate, the shortest StatusHandlerService accepts.
        /// </summary>
        public int? GetInterval(CurrentReservationComposite reservation)
        {
            if (reservation == null)
            {
                return null;
            }

            switch (ApplicationContext.CurrentAppType)
            {
                case AppType.iVoyager:
                    return Seconds(MinimumReportTime.VoyagerDefaultMsecs);

                case AppType.iDriver:
                    return Seconds(MinimumReportTime.iDriverDefaultMsecs);
            }

            switch (reservation.CurrentState)
            {
                case ReservationState.EnRoute:
                case ReservationState.OnLocation:
                case ReservationState.PassengerEnRoute:
                    return Seconds(MinimumReportTime.EnRouteMsecs);

                case ReservationState.PassengerOnBoard:
                    if (reservation.POBTime != null
                        && reservation.POBTime.Value.ToUniversalTime() + POB_PingRateDelay > GetUtcNow())
                    {
                        return Seconds(MinimumReportTime.EnRouteMsecs);
                    }
                    return Seconds(MinimumReportTime.LoggedOnMsecs);

                case ReservationState.PassengerDropped:
                case ReservationState.Completed:
                    return Seconds(MinimumReportTime.BetweenTripsMsecs);

                default:
                    // not started yet, or not known
                    return Seconds(MinimumReportTime.ChauffeurDefaultMsecs);
            }
        }

        private static int Seconds(long milliseconds)
        {
            return (int)(milliseconds / 1000);
        }
    }
}
