/*
 * Declares the local store's operations as async calls grouped around current reservations, users
 * and typed work queues, plus an event for failures. Every read or write is a Task, so callers
 * await it rather than block on the database.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalretor.Chauffeur.Constants;
using Zalretor.Chauffeur.Entities;
using Zalretor.Chauffeur.Entities.API;

namespace Zalretor.Chauffeur.Interfaces
{
    // The app's local store (LocalDataStore): current reservations, known users and the queues of work to send
    public interface IDataStore
    {
        /// <summary>
        /// Raised with the exception when a store operation fails, so subscribers can react without
        /// the call itself throwing.
        /// </summary>
        event EventHandler<Exception> Error;

        Task ClearCurrentReservations();
        Task<List<LocalCurrentReservationSummary>> GetCurrentReservations();
        /// <summary>
        /// The greeter flag is part of the lookup, so the same reservation ID can give different
        /// details depending on it.
        /// </summary>
        Task<LocalCurrentReservationDetails> GetCurrentReservationDetails(string reservationID, bool isGreeterFlag);
        Task<List<LocalStop>> GetLocalStops(string reservationID);
        Task UpdateCurrentReservationSummaries(IEnumerable<LocalCurrentReservationSummary> reservations);
        Task UpdateCurrentReservationDetails(LocalCurrentReservationDetails details, IEnumerable<LocalStop> stops);
        Task UpdateCurrentReservationState(string reservationID, ReservationState state);
        Task<DataItemCounts> GetCurrentReservationsCounts();
        Task MarkCurrentReservationsAsSeen();
        Task DeleteReservation(string reservationID);
        Task ClearAllCachedData();

        Task<User> GetExistingUser(string username);
        Task<User> FindUser(string username);
        Task<User> StoreUser(User user, string session);

        /// <summary>
        /// The queue calls are generic per item type: each T needs a public parameterless
        /// constructor, so an implementation can build T itself. Dequeue takes the item to remove
        /// and returns a T.
        /// </summary>
        Task Enqueue<T>(T item) where T : class, new();
        Task<T> Dequeue<T>(T item) where T : class, new();
        Task<T> PeekQueue<T>() where T : class, new();
        Task<int> GetQueueLength<T>() where T : class, new();
    }
}
