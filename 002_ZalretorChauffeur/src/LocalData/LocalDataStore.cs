/*
 * Stores the driver app's reservation summaries, reservation details with their stops, users and
 * generic queued items in a SQLite database, reached through a connection taken from the service
 * registry. The constructor gets the connection and starts table creation in the background. The
 * queue methods wait on a completion source that is set when that creation finishes; the
 * reservation and user methods do not wait. Details and stops are kept in separate tables, linked
 * by ReservationID, and joined again on read. Replace-style updates delete the old rows before
 * inserting new ones, and several write paths log exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;
using Zalretor.Chauffeur.Interfaces;

using OpenNETCF.IoC;
using Zalretor.Chauffeur.Services;


namespace Zalretor.Chauffeur.LocalData
{
    public class LocalDataStore : IDataStore
    {
        /// <summary>
        /// Shared by every method. If the data service returns null here, the connection error
        /// event is never hooked and the first database call fails.
        /// </summary>
        private SQLiteAsyncConnectionWithErrorEvent m_connection = null;
        /// <summary>
        /// Filled lazily by the LogService property; read through that property, not directly.
        /// </summary>
        private ILogService m_log = null;

        // clear current reservations and associated details/stops
        public async Task ClearCurrentReservations()
        {
            // remove ALL items from the local queue
            await ClearCountableItem<LocalCurrentReservationSummary>();

            // Summaries are cleared through the countable helper. The details and stops tables are
            // emptied with no filter, so every reservation's details and stops are removed, not
            // only those behind the summaries.
            await m_connection.ExecuteAsync(string.Format("DELETE FROM {0}", typeof(LocalCurrentReservationDetails).Name));
            await m_connection.ExecuteAsync(string.Format("DELETE FROM {0}", typeof(LocalStop).Name));
        }

        public async Task<List<LocalCurrentReservationSummary>> GetCurrentReservations()
        {
            return await m_connection.Table<LocalCurrentReservationSummary>("GetCurrentReservations");
        }
        public async Task<LocalCurrentReservationDetails> GetCurrentReservationDetails(string reservationID, bool isGreeterFlag)
        {
            // Only the first row matching both the ID and the greeter flag is used, so a
            // reservation can have a greeter row and a non-greeter row side by side.
            var detail = (await m_connection.Table<LocalCurrentReservationDetails>("GetCurrentReservationDetails"))?.Where(r => r.ReservationID == reservationID && r.IsGreeterFlag == isGreeterFlag)?.FirstOrDefault();

            if (detail == null)
            {
                return null;
            }

            // Stops are matched on ReservationID only, so both greeter variants of a reservation
            // share the same stops.
            var stops = (await m_connection.Table<LocalStop>("GetCurrentReservationDetails"))?.Where(s => s.ReservationID == reservationID)?.ToList();

            // Later stops overwrite earlier ones: if two stops are flagged as pickup, the last in
            // table order wins. A stop flagged as both counts only as the pickup.
            foreach (var stop in stops)
            {
                if (stop.IsPickUp)
                {
                    detail.PickupLocation = stop;
                }
                else if (stop.IsDropOff)
                {
                    detail.DropoffLocation = stop;
                }
            }

            // If PickupLocation and DropOffLocation is not identified correctly use first element of stops as the pickup location,
            // this can happen when updating old data that does not have these fields filled.
            if (detail.PickupLocation == null && stops.Count > 0)
            {
                // Example: stops [A, B] with neither flag set gives PickupLocation = A, and
                // DropoffLocation is left as it was.
                detail.PickupLocation = stops[0];
            }

            return detail;
        }

        public async Task<List<LocalStop>> GetLocalStops(string reservationID)
        {
            return (await m_connection.Table<LocalStop>("GetLocalStops"))?.Where(s => s.ReservationID == reservationID)?.ToList();
        }

        public async Task UpdateCurrentReservationSummaries(IEnumerable<LocalCurrentReservationSummary> reservations)
        {
            if (reservations == null)
            {
                return;
            }

            LogService?.Application?.Debug("LocalDataStore", $"Updating {reservations?.Count() ?? 0} Reservation Summaries");

            try
            {
                // keep reservations the user has already seen marked as not new
                var alreadySeenItems = await m_connection.QueryAsync<LocalCurrentReservationSummary>("SELECT * FROM LocalCurrentReservationSummary WHERE IsNew = ?", false);

                // The seen rows must be read before this clear, because the clear empties the
                // summary table along with all details and stops.
                await ClearCurrentReservations();

                foreach (var reservaton in reservations)
                {
                    // Matched on ReservationNumber, not ReservationID. Example: stored row 42 with
                    // IsNew false and incoming 42 gives IsNew false; incoming 43 keeps whatever
                    // IsNew it came with.
                    var seen = alreadySeenItems.FirstOrDefault(i => i.ReservationNumber == reservaton.ReservationNumber);

                    if (seen != null)
                    {
                        reservaton.IsNew = false;
                    }
                }

                var count = await m_connection.InsertAllAsync(reservations, "UpdateCurrentReservationSummaries");

                LogService?.Application?.Debug("LocalDataStore", $"Updated {count} Reservation Summaries Successfully");
            }
            catch (Exception err)
            {
                // Errors are swallowed. A failure after the clear leaves the summary table empty
                // or partly filled.
                LogService?.Application?.Error("LocalDataStore", err.ToString());
            }
        }

        public async Task UpdateCurrentReservationDetails(LocalCurrentReservationDetails details, IEnumerable<LocalStop> stops)
        {
            if (details == null)
            {
                return;
            }

            LogService?.Application?.Debug("LocalDataStore", $"Updating Reservation {details.ReservationID} details with {stops?.Count() ?? 0} stops");

            try
            {
                // SQLite accepts == as equality. The value is placed into the SQL text directly,
                // with no parameter.
                var deleteCommandFormat = "DELETE FROM {0} WHERE {1} == {2}";
                // delete existing reservation details
                var existing = (await m_connection.Table<LocalCurrentReservationDetails>("UpdateCurrentReservationDetails"))?.Where( r => r.ReservationID == details.ReservationID)?.ToList();
                if (existing != null)
                {
                    foreach (var reservation in existing)
                    {
                        await m_connection.ExecuteAsync(string.Format(deleteCommandFormat, typeof(LocalCurrentReservationDetails).Name, "ID", reservation.ID));
                    }
                }

                // remove existing stops
                var existingStops = (await m_connection.Table<LocalStop>("UpdateCurrentReservationDetails"))?.Where( r => r.ReservationID == details.ReservationID)?.ToList();
                if (existingStops != null)
                {
                    foreach (var stop in existingStops)
                    {
                        await m_connection.ExecuteAsync(string.Format(deleteCommandFormat, typeof(LocalStop).Name, "ID", stop.ID));
                    }
                }

                // The details are inserted even when stops is null. In that case the old stops are
                // still deleted, leaving the reservation with none.
                await m_connection.InsertAsync(details, "UpdateCurrentReservationDetails");

                if (stops != null)
                {
                    // Stops are inserted as given. Their ReservationID must already match the
                    // details for GetCurrentReservationDetails to find them.
                    await m_connection.InsertAllAsync(stops, "UpdateCurrentReservationDetails");
                }               
            }
            catch (Exception err)
            {
                LogService?.Application?.Error("LocalDataStore", err.ToString());
            }
        }
        
        public async Task UpdateCurrentReservationState(string reservationID, ReservationState state)
        {
            // Every summary row carrying the ID is updated one by one; no match does nothing.
            var existing = (await m_connection.Table<LocalCurrentReservationSummary>("UpdateCurrentReservationState"))?.Where(r => r.ReservationID == reservationID)?.ToList();
            if (existing != null && existing.Count > 0)
            {
                for (int i = 0; i < existing.Count; i++)
                {
                    existing[i].CurrentState = state;
                    await m_connection.UpdateAsync(existing[i], "UpdateCurrentReservationState");
                }
            }
        }

        public async Task<DataItemCounts> GetCurrentReservationsCounts()
        {
            // Completed reservations are left out of both totals, so NewItems counts only new rows
            // that are not yet completed.
            return await GetCountableItemCounts<LocalCurrentReservationSummary>(c => c.CurrentState != ReservationState.Completed);
        }
        
        public async Task MarkCurrentReservationsAsSeen()
        {
            // Sets IsNew to 0 on every summary row. That is the state
            // UpdateCurrentReservationSummaries reads to keep reservations marked as seen.
            await MarkCountableItemsAsSeen<LocalCurrentReservationSummary>();
        }
        
        public async Task DeleteReservation(string reservationID)
        {
            if (string.IsNullOrEmpty(reservationID) == false)
            {
                LogService?.Application?.Debug("LocalDataStore", $"Deleting Reservation with ID {$"'{reservationID}'"}");

                try
                {
                    var deleteCommandFormat = "DELETE FROM {0} WHERE {1} == {2}";

                    // The ID is bound through the "?" placeholder. The three deletes are separate
                    // statements, so a failure partway through leaves the later tables untouched.
                    await m_connection.ExecuteAsync(string.Format(deleteCommandFormat, typeof(LocalCurrentReservationSummary).Name, "ReservationID", "?"), reservationID);
                    await m_connection.ExecuteAsync(string.Format(deleteCommandFormat, typeof(LocalCurrentReservationDetails).Name, "ReservationID", "?"), reservationID);
                    await m_connection.ExecuteAsync(string.Format(deleteCommandFormat, typeof(LocalStop).Name, "ReservationID", "?"), reservationID);
                }
                catch (Exception err)
                {
                    LogService?.Application?.Error("LocalDataStore", err.ToString());
                }
            }
        }

        /// <summary>
        /// Raised from the connection's ErrorOccurred event, which only the public constructor
        /// hooks.
        /// </summary>
        public event EventHandler<Exception> Error;

        public ILogService LogService
        {
            get 
            {
                if (m_log == null)
                {
                    // Resolved on first use and cached. A null result is looked up again on the
                    // next access.
                    m_log = RootWorkItem.Services.Get<ILogService>();
                }

                return m_log;
            }
        }

        /*
         * Set once Initialize() has finished creating the tables. The queue methods wait on it so that
         * they don't run against tables that don't exist yet when the store is used right after start-up.
         */
        private TaskCompletionSource<bool> m_initComplete = new TaskCompletionSource<bool>();

        /// <summary>
        /// Resolves the connection, hooks error forwarding, then starts table creation without
        /// waiting, so the object is usable before the tables exist.
        /// </summary>
        public LocalDataStore()
        {
            m_connection = RootWorkItem.Services.Get<IDataService>().GetConnection();
            
            if (m_connection != null)
            {
                m_connection.ErrorOccurred += (e) =>
                {
                    Error?.Invoke(this, e);
                };
            }

            Initialize();
        }
        /// <summary>
        /// Takes a connection directly and does not hook ErrorOccurred, so Error is never raised by
        /// an instance built this way.
        /// </summary>
        internal LocalDataStore(SQLiteAsyncConnectionWithErrorEvent connection)
        {
            try
            {
                m_connection = connection;
                Initialize();
            }
            catch (Exception ex)
            {
                LogService?.Application?.Error("LocalDataStore", ex.ToString());
            }
        }

        private void Initialize()
        {
            // Runs in the background and is not awaited. Only the queue methods synchronise with
            // it, through m_initComplete.
            Task.Run(async () => 
            {
                try
                {
                    await m_connection.CreateTableAsync<User>("Initialize");
                    await m_connection.CreateTableAsync<LocalCurrentReservationSummary>("Initialize");   
                    await m_connection.CreateTableAsync<LocalCurrentReservationDetails>("Initialize");
                    await m_connection.CreateTableAsync<LocalStop>("Initialize");
                    await m_connection.CreateTableAsync<ReservationActivityCacheItem>("Initialize");
                    await m_connection.CreateTableAsync<TripProcessStateLog>("Initialize");
                    await m_connection.CreateTableAsync<DeviceStatusMessage>("Initialize");

                    m_initComplete.TrySetResult(true); // indicate to waiting queue storage methods that the table creation is complete

                }
                catch (Exception ex)
                {
                    LogService?.Application?.Error("LocalDataStore.Initialize", "LocalDataStore.Initialize(): " + ex.ToString());
                    // Completing with false on failure lets waiting queue calls resume instead of
                    // hanging. They await the task but ignore its value, so they go on either way.
                    m_initComplete.TrySetResult(false);
                }
                
            });
        }

        /// <summary>
        /// Clears only reservation data; users and queued items remain.
        /// </summary>
        public async Task ClearAllCachedData()
        {
            await ClearCurrentReservations();
        }

        public async Task<User> GetExistingUser(string username)
        {
            User existing = null;
            try
            {
                // Loads every user and filters in memory.
                var users = (await m_connection.Table<User>("GetExistingUser"))?.ToList();

                // The comparison ignores case under the current culture, and the first match is
                // returned.
                existing = users.Where(u => String.Compare(u.Username, username, StringComparison.CurrentCultureIgnoreCase) == 0).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // On error the result stays null, which StoreUser takes to mean no such user
                // exists.
                LogService?.Application?.Error("LocalDataStore.GetExistingUser", "LocalDataStore.GetExistingUser(): " + ex.ToString());
            }
            return existing;
        }

        public async Task<User> FindUser(string username)
        {
            var user = await GetExistingUser(username);
            if (user != null)
            {
                return user;
            }
            return null;
        }

        public async Task<User> StoreUser(User user, string session)
        {
            // user must be non-null, since its Username is read here.
            var existing = await GetExistingUser(user.Username);

            if (existing == null)
            {
                // Only a hash of the session is stored, never the session string itself.
                user.SessionHash = CryptoService.Instance.GenerateHash(session);
                
                CryptoService.Instance.GenerateRandomData(16);
                // 16 random bytes become a 24-character Base64 salt.
                user.Salt = Convert.ToBase64String(CryptoService.Instance.GenerateRandomData(16));

                user.LastLogin = DateTime.Now;

                await m_connection.InsertAsync(user, "StoreUser");

                return user;
            }
            else
            {
                existing.SessionHash = CryptoService.Instance.GenerateHash(session);

                // An existing salt is kept; a new one is generated only when it is missing.
                if (String.IsNullOrEmpty(existing.Salt))
                {
                    existing.Salt = Convert.ToBase64String(CryptoService.Instance.GenerateRandomData(16));
                }

                // Rights, display name and accounts come from the incoming user; other stored
                // fields, including the salt, are kept. The stored object is what gets returned.
                existing.Rights = user.Rights;

                existing.LastLogin = DateTime.Now;
                existing.DisplayName = user.DisplayName;
                existing.AvailableAccounts = user.AvailableAccounts;

                await m_connection.UpdateAsync(existing, "StoreUser");

                return existing;
            }
        }

        // Helpers

        private async Task ClearCountableItem<T>() where T : CountableDataItem
        {
            // The table name is the entity type's name, so the class name must match the table.
            await m_connection.ExecuteAsync(string.Format("DELETE FROM {0}", typeof(T).Name));
        }

        private async Task<DataItemCounts> GetCountableItemCounts<T>() where T : CountableDataItem, new()
        {
            return await GetCountableItemCounts<T>(i => true);
        }

        private async Task<DataItemCounts> GetCountableItemCounts<T>(Func<T, bool> predicate) where T : CountableDataItem, new()
        {
            var counts = new DataItemCounts();

            // The whole table is loaded and the predicate is applied in memory. Example: 5 rows, 2
            // completed, 1 of the other 3 new gives TotalItems 3 and NewItems 1.
            var items = (await m_connection.Table<T>("GetCountableItemCounts"))?.Where(predicate).ToList() ?? new List<T>();
            counts.TotalItems = items.Count;
            counts.NewItems = items.Count(i => i.IsNew);

            return counts;
        }

        private async Task MarkCountableItemsAsSeen<T>() where T : CountableDataItem
        {
            // Builds "UPDATE <TypeName> SET IsNew = 0" with no WHERE, touching every row.
            string stmt = string.Format("UPDATE {0} SET {1} = 0", typeof(T).Name, nameof(CountableDataItem.IsNew));
            await m_connection.ExecuteAsync(stmt);
        }

        /// <summary>
        /// Add an object of type T to the queue
        /// </summary>
        public async Task Enqueue<T>(T item) where T : class, new()
        {
            // all consumers trying to do stuff before the table creation is complete crash the app
            await m_initComplete.Task;
            // The table itself is the queue: each item becomes one row.
            await m_connection.InsertAsync(item, "Enqueue");
        }

        /// <summary>
        /// Get the next available item of type T from the queue
        /// </summary>
        public async Task<T> Dequeue<T>(T item) where T : class, new()
        {
            await m_initComplete.Task;
            // grab the first item
            var result = (await m_connection.Table<T>("Dequeue"))?.FirstOrDefault();

            // The row is removed only when the item argument is non-null. With null, the head is
            // returned and left in place, as PeekQueue does.
            if ((result != null) && item != null)
            {
                // remove the dequeued item from the queue
                int returnVal = 0;

                if (result is AutoPrimaryKey)
                {
                    // AutoPrimaryKey rows are deleted by their ID through SQL built from the
                    // runtime type name.
                    returnVal = await m_connection.ExecuteAsync(string.Format("DELETE FROM {0} WHERE {1} = {2}",
                            result.GetType().Name,
                            nameof(AutoPrimaryKey.ID),
                            ((result as AutoPrimaryKey)?.ID)));
                }
                else
                {
                    // Other types go through the library delete, which depends on the type having
                    // a primary key.
                    returnVal = await m_connection.DeleteAsync(result, "Dequeue");
                }

                // Zero affected rows is logged, but the item is still returned, so it may be
                // dequeued again later.
                if (returnVal == 0)
                {
                    LogService?.Application?.Error("LocalDataStore.Dequeue", $"Failed to delete item from queue: {typeof(T)}");
                }
            }

            return result;

        }

        /// <summary>
        /// Get the next available item of type T from the queue. Leave the queue unchanged
        /// </summary>
        public async Task<T> PeekQueue<T>() where T : class, new()
        {
            await m_initComplete.Task;
            // Same head lookup as Dequeue, with no delete.
            var next = (await m_connection.Table<T>("PeekQueue"))?.FirstOrDefault();
            return next;
        }


        public async Task<int> GetQueueLength<T>() where T : class, new()
        {
            await m_initComplete.Task;
            // how many things in it?
            return await m_connection.ExecuteScalarAsync<int>(string.Format("SELECT count(*) FROM {0}", typeof(T).Name));
        }
    }
}
