/*
 * Tests Session, the app's vendor API client, against a second VendorApiServer that the
 * constructor starts from a fresh copy of the sample data in its own temp file. xUnit builds a new
 * instance for each test and calls Dispose after it, so each test starts from unchanged data, and
 * its server and file are removed afterwards. ChauffeurApp.Start runs first so the app is up
 * before the tests touch static ApplicationContext fields and the static SessionExpired event.
 * MockSession is tested without any server.
 */
using Newtonsoft.Json.Linq;
using VendorApi;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Services.LLMAPI;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Foundation
{
    // The vendor API session (Session) against a second vendor API server of its own, so the app's server stays
    // untouched; and the mock session of "Use Mocks".
    public class SessionTests : IDisposable
    {
        private readonly VendorApiServer m_api;
        private readonly string m_dataFile;

        public SessionTests()
        {
            ChauffeurApp.Start();
            m_dataFile = Path.Combine(Path.GetTempPath(), "session-tests-" + Guid.NewGuid().ToString("N") + ".json");
            // This is the same sample data the app's server starts from, so the ids, tokens and
            // counts below match what the app sees.
            File.WriteAllText(m_dataFile, ChauffeurApp.TestData());
            m_api = VendorApiServer.Start(0, m_dataFile);
        }

        public void Dispose()
        {
            // Runs after each test, stopping this server and deleting its data file.
            m_api.Dispose();
            File.Delete(m_dataFile);
        }

        /// <summary>
        /// The first user in this server's data, read to see what the session's calls wrote.
        /// </summary>
        private JObject Driver => (JObject)m_api.Data["Users"][0];

        private async Task<Session> LoggedIn()
        {
            var session = new Session(m_api.BaseAddress);
            // Asserting here makes a failed sign-in fail at this point, not on a later call.
            Assert.NotNull(await session.ConnectAsync("driver1", "token-driver1"));
            return session;
        }

        [Fact]
        public async Task LoginTakesAGoodTokenAndRefusesABadOne()
        {
            var session = new Session(m_api.BaseAddress);

            // A wrong token yields null and leaves the session unconnected.
            Assert.Null(await session.ConnectAsync("driver1", "stolen-token"));
            Assert.False(session.IsConnected);

            var user = await session.ConnectAsync("driver1", "token-driver1");
            Assert.Equal("driver1", user.Username);
            // The sample data gives driver1 two accounts.
            Assert.Equal(2, user.AvailableAccounts);
            Assert.True(session.IsConnected);
        }

        [Fact]
        public async Task CurrentReservationsAreListedAllOrAssigned()
        {
            var session = await LoggedIn();

            var all = await session.GetCurrentReservationsAsync();
            // All current reservations come back in this order, whichever driver they are assigned
            // to.
            Assert.Equal(new[] { "1001", "1002" }, all.Select(r => r.ReservationID));
            Assert.Equal("Ann Archer", all[0].PassengerName);
            // only 1001 has the driver's id (501)
            Assert.Equal(new[] { "1001" }, (await session.GetCurrentAssignedReservationsAsync()).Select(r => r.ReservationID));
        }

        [Fact]
        public async Task ConfirmedMarketReservationAndImmediateActionLeaveTheirListsAndBecomeCurrent()
        {
            var session = await LoggedIn();

            var market = (await session.GetMarketReservationsAsync()).Single();
            // The confirmation comes back as a string code. The second try gets a different code
            // because the reservation has left the market list.
            Assert.Equal("2", await session.ConfirmMarketReservationAsync(market));
            Assert.Empty(await session.GetMarketReservationsAsync());
            // confirming again: no longer available
            Assert.Equal("0", await session.ConfirmMarketReservationAsync(market));

            var action = (await session.GetImmediateActionsAsync()).Single();
            // The action is assigned to driver 501 before it is confirmed.
            action.AscAssociateID = "501";
            Assert.Equal("3", await session.ConfirmImmediateActionAsync(action));
            Assert.Empty(await session.GetImmediateActionsAsync());

            var current = await session.GetCurrentReservationsAsync();
            // After both confirmations, 3001 is among the current reservations and 2001 carries
            // driver 501.
            Assert.Contains(current, r => r.ReservationID == "3001");
            Assert.Equal("501", current.Single(r => r.ReservationID == "2001").ascDriverID);
        }

        [Fact]
        public async Task MessageIsMarkedReadAndStatusIsReported()
        {
            var session = await LoggedIn();

            var message = (await session.GetUserMessagesAsync()).First(m => m.MessageID == "1");
            Assert.True(await session.MarkUserMessageAsRead(message));
            // Success also sets IsRead on the object passed in, and the server's data shows the
            // same.
            Assert.True(message.IsRead);
            Assert.True((bool)Driver["Messages"][0]["IsRead"]);
            var unknown = new UserMessage { MessageID = "404" };
            // An unknown message id gives false and leaves the object unread.
            Assert.False(await session.MarkUserMessageAsRead(unknown));
            Assert.False(unknown.IsRead);

            Assert.True(await session.ReportStatusAsync(new DeviceStatusMessage { DriverID = "501", Latitude = 40.6441, Longitude = -73.7822, BatteryRemaining = 80 }));
            // The server holds exactly one status report for the driver, with the fields sent.
            var report = (JObject)Driver["StatusReports"].Single();
            Assert.Equal("501", (string)report["DriverID"]);
            Assert.Equal(80, (int)report["BatteryRemaining"]);
        }

        [Fact]
        public async Task UnknownSessionRaisesSessionExpired()
        {
            var session = new Session(m_api.BaseAddress);
            // A session id the server doesn't know makes the next call be refused.
            session.UpdateSession("no-such-session");
            var expired = 0;
            EventHandler handler = (s, e) => expired++;
            // the app's own handler would log the app out: keep it out of this
            var newSession = ApplicationContext.isNewSession;
            // isNewSession is static, so it is set false here and put back in finally.
            ApplicationContext.isNewSession = false;
            Session.SessionExpired += handler;
            try
            {
                // The refused call returns null, raises SessionExpired once and clears the session
                // id.
                Assert.Null(await session.GetCurrentReservationsAsync());
                Assert.Equal(1, expired);
                Assert.Null(session.SessionID);
            }
            finally
            {
                // SessionExpired is static, so the handler is removed; otherwise it would count
                // events from other tests.
                Session.SessionExpired -= handler;
                ApplicationContext.isNewSession = newSession;
            }
        }

        [Fact]
        public async Task MockSessionLogsInAndConfirmsFromTheMarket()
        {
            var session = new MockSession();

            // The mock refuses an empty token and accepts a non-empty one.
            Assert.Null(await session.ConnectAsync("driver1", ""));
            Assert.Equal("driver1", (await session.ConnectAsync("driver1", "any-token")).Username);
            Assert.True(session.IsConnected);

            var market = (await session.GetMarketReservationsAsync()).Single();
            Assert.Equal("2", await session.ConfirmMarketReservationAsync(market));
            Assert.Empty(await session.GetMarketReservationsAsync());
            // The confirmed market reservation moves into the mock's current list.
            Assert.Contains(await session.GetCurrentReservationsAsync(), r => r.ReservationID == market.ReservationID);
        }
    }
}
