/*
 * Checks how ReportTimeService.GetInterval turns a CurrentReservationComposite into a report
 * interval in seconds. The interval depends on the trip state, on the time since pickup while the
 * passenger is on board, and on ApplicationContext's app type, which overrides the state. A null
 * reservation gives null.
 */
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Services;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Foundation
{
    // How often the device reports while a reservation is current (ReportTimeService).
    public class ReportTimeServiceTests
    {
        [Theory]
        [InlineData(ReservationState.OnLocation, 30)]
        [InlineData(ReservationState.PassengerDropped, 300)]
        [InlineData(ReservationState.Unavailable, 120)]
        public void IntervalFollowsTheTripState(ReservationState state, int seconds)
        {
            Assert.Equal(seconds, new ReportTimeService().GetInterval(new CurrentReservationComposite { CurrentState = state }));
        }

        [Fact]
        public void PassengerOnBoardReportsFastOnlyJustAfterPickup()
        {
            var now = new DateTime(2030, 6, 1, 12, 0, 0, DateTimeKind.Utc);
            // GetUtcNow is swapped for a fixed clock, so the time since pickup is exact.
            var service = new ReportTimeService { GetUtcNow = () => now };
            var reservation = new CurrentReservationComposite { CurrentState = ReservationState.PassengerOnBoard, POBTime = now.AddMinutes(-2) };

            // Two minutes after pickup still gets the 30-second rate; one second past
            // POB_PingRateDelay it drops to 60.
            Assert.Equal(30, service.GetInterval(reservation));
            reservation.POBTime = now - ReportTimeService.POB_PingRateDelay - TimeSpan.FromSeconds(1);
            Assert.Equal(60, service.GetInterval(reservation));
        }

        [Fact]
        public void AppTypeOverridesTheStateAndNoReservationHasNoInterval()
        {
            var service = new ReportTimeService();
            var reservation = new CurrentReservationComposite { CurrentState = ReservationState.OnLocation };
            // CurrentAppType is static shared state, so it is saved and restored to let other
            // tests see the app's own type.
            var appType = ApplicationContext.CurrentAppType;
            try
            {
                ApplicationContext.CurrentAppType = AppType.iVoyager;
                Assert.Equal(300, service.GetInterval(reservation));
                ApplicationContext.CurrentAppType = AppType.iDriver;
                Assert.Equal(60, service.GetInterval(reservation));
            }
            finally
            {
                ApplicationContext.CurrentAppType = appType;
            }
            Assert.Null(service.GetInterval(null));
        }
    }
}
