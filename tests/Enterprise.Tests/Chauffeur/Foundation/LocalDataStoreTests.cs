/*
 * Exercises the app's IDataStore, taken from RootWorkItem.Services after ChauffeurApp.Start has
 * built the app, so each test works on the same store the running app uses. Each test first saves
 * what the store already holds (the reservation list, or the queued TripProcessStateLog items) and
 * writes it back in a finally block, so the app's own data survives the assertions. The tests
 * cover replacing current reservation summaries while keeping seen marks and states, storing and
 * finding users by name, and first-in, first-out handling of a typed queue.
 */
using OpenNETCF.IoC;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Foundation
{
    // The app's local store (LocalDataStore) as the app gets it from RootWorkItem.Services after start.
    public class LocalDataStoreTests
    {
        /// <summary>
        /// Start takes a lock and checks a started flag, so calling it from every test builds the
        /// app once; the store is fetched after it from the app's service container.
        /// </summary>
        private static IDataStore Store()
        {
            ChauffeurApp.Start();
            return RootWorkItem.Services.Get<IDataStore>();
        }

        /// <summary>
        /// Builds a row whose reservation number comes from the id, e.g. Row("t-1", "Ann") gives
        /// ReservationNumber "R-t-1", in state NotStarted.
        /// </summary>
        private static LocalCurrentReservationSummary Row(string id, string passenger)
            => new LocalCurrentReservationSummary(new CurrentReservationSummary { ReservationID = id, ReservationNumber = "R-" + id, PassengerName = passenger }, ReservationState.NotStarted);

        [Fact]
        public async Task CurrentReservationsAreStoredReadBackAndKeepSeenMarks()
        {
            var store = Store();
            // Kept so the finally block can write the app's own current reservations back.
            var earlier = await store.GetCurrentReservations();
            try
            {
                // Storing a list replaces the rows. Ids are sorted before comparing because the
                // read-back order is not asserted.
                await store.UpdateCurrentReservationSummaries(new[] { Row("t-1", "Ann"), Row("t-2", "Bob") });
                var stored = await store.GetCurrentReservations();
                Assert.Equal(new[] { "t-1", "t-2" }, stored.Select(r => r.ReservationID).OrderBy(i => i));
                Assert.Equal("Ann", stored.Single(r => r.ReservationID == "t-1").Summary.PassengerName);
                // Freshly stored rows are all flagged new.
                Assert.All(stored, r => Assert.True(r.IsNew));

                // seen rows stay seen when the list is stored again; new ones come in new
                await store.MarkCurrentReservationsAsSeen();
                // t-2 is left out of this list, so it drops out of the read-back; t-1 keeps the
                // seen mark from before, and t-3 comes in new.
                await store.UpdateCurrentReservationSummaries(new[] { Row("t-1", "Ann"), Row("t-3", "Cleo") });
                // The state is set by reservation id after the summaries are stored, and t-1 keeps
                // it alongside its seen mark.
                await store.UpdateCurrentReservationState("t-1", ReservationState.OnLocation);
                stored = await store.GetCurrentReservations();
                Assert.Equal(new[] { "t-1", "t-3" }, stored.Select(r => r.ReservationID).OrderBy(i => i));
                Assert.False(stored.Single(r => r.ReservationID == "t-1").IsNew);
                Assert.True(stored.Single(r => r.ReservationID == "t-3").IsNew);
                Assert.Equal(ReservationState.OnLocation, stored.Single(r => r.ReservationID == "t-1").CurrentState);
            }
            finally
            {
                // Writing the earlier list back also replaces the t-1 and t-3 rows written above.
                await store.UpdateCurrentReservationSummaries(earlier);
            }
        }

        [Fact]
        public async Task UserIsStoredThenUpdatedAndFoundByName()
        {
            var store = Store();
            // A unique name per run keeps rows from earlier runs from matching.
            var name = "store-" + Guid.NewGuid().ToString("N");

            // The returned user has its session hash and salt filled in. The hash changes with the
            // session string, as the assertions below check.
            var stored = await store.StoreUser(new User { Username = name, DisplayName = "First" }, "session-1");
            Assert.False(string.IsNullOrEmpty(stored.SessionHash));
            Assert.False(string.IsNullOrEmpty(stored.Salt));

            // a second sign-in updates the same row with the new session
            var again = await store.StoreUser(new User { Username = name, DisplayName = "Second" }, "session-2");
            // The upper-cased name still finds the row, so FindUser matches names regardless of
            // case.
            var found = await store.FindUser(name.ToUpperInvariant());
            // The same ID means the second StoreUser updated the existing row instead of adding
            // one.
            Assert.Equal(stored.ID, again.ID);
            Assert.Equal("Second", found.DisplayName);
            Assert.Equal(again.SessionHash, found.SessionHash);
            Assert.NotEqual(stored.SessionHash, found.SessionHash);
            // An unknown name gives null rather than an exception.
            Assert.Null(await store.GetExistingUser("nobody-" + name));
        }

        [Fact]
        public async Task QueueHandsItemsBackInOrder()
        {
            var store = Store();
            // what the app has queued is put back afterwards
            var waiting = new List<TripProcessStateLog>();
            TripProcessStateLog next;
            // Empties the queue by peeking and then dequeuing each item until peek gives null,
            // keeping the items in their order.
            while ((next = await store.PeekQueue<TripProcessStateLog>()) != null)
            {
                waiting.Add(await store.Dequeue(next));
            }
            try
            {
                await store.Enqueue(new TripProcessStateLog { ReservationID = "q-1", TripProcessState = TripProcessState.ChauffeurOnLocation });
                await store.Enqueue(new TripProcessStateLog { ReservationID = "q-2", TripProcessState = TripProcessState.PassengerBoarded });
                // Both items are counted, and peeking below leaves the length at 2 because peek
                // removes nothing.
                Assert.Equal(2, await store.GetQueueLength<TripProcessStateLog>());

                var first = await store.PeekQueue<TripProcessStateLog>();
                Assert.Equal("q-1", first.ReservationID);
                Assert.Equal(TripProcessState.ChauffeurOnLocation, first.TripProcessState);
                Assert.Equal(2, await store.GetQueueLength<TripProcessStateLog>());

                // Dequeue removes the peeked item and returns it.
                Assert.Equal("q-1", (await store.Dequeue(first)).ReservationID);
                var second = await store.PeekQueue<TripProcessStateLog>();
                Assert.Equal("q-2", second.ReservationID);
                await store.Dequeue(second);
                Assert.Equal(0, await store.GetQueueLength<TripProcessStateLog>());
                Assert.Null(await store.PeekQueue<TripProcessStateLog>());
            }
            finally
            {
                // The queue is empty by now, so re-enqueuing in drained order puts the app's
                // pending items back in their original order.
                foreach (var item in waiting)
                {
                    await store.Enqueue(item);
                }
            }
        }
    }
}
