/*
 * Wraps sqlite-net's async connection so that every call except CloseAsync runs through Run. Run
 * awaits the inner call, and on an exception it hands off to OnError and returns the result type's
 * default. OnError logs the exception through an ILogService it looks up lazily from RootWorkItem,
 * then raises ErrorOccurred.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using OpenNETCF.IoC;
using SQLite;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.LocalData
{
    /// <summary>
    /// sqlite-net's async connection as the app's store uses it. A call that fails doesn't throw: the error is
    /// logged (under the caller's name when it gives one), raised through ErrorOccurred, and the call answers
    /// nothing (null, 0) — the store checks for that.
    /// </summary>
    public class SQLiteAsyncConnectionWithErrorEvent
    {
        private const string LogSource = "SQLiteAsyncConnectionWithErrorEvent";

        /// <summary>
        /// The one underlying connection; every wrapper method goes through it.
        /// </summary>
        private readonly SQLiteAsyncConnection m_connection;
        /// <summary>
        /// Filled on the first error and kept; while no log service is registered it stays null and
        /// is looked up again on the next error.
        /// </summary>
        private ILogService m_log;

        public SQLiteAsyncConnectionWithErrorEvent(string databasePath)
        {
            DatabasePath = databasePath;
            m_connection = new SQLiteAsyncConnection(databasePath);
        }

        public event Action<Exception> ErrorOccurred;

        public string DatabasePath { get; }

        // all rows of the table
        public Task<List<T>> Table<T>(string caller) where T : new()
        {
            // On failure this yields null, not an empty list, so callers must check for null
            // before iterating.
            return Run(() => m_connection.Table<T>().ToListAsync(), caller);
        }

        public Task<int> ExecuteAsync(string query, params object[] args)
        {
            // The query text becomes the log's caller name, so a failure shows which statement
            // failed; the arguments are not logged.
            return Run(() => m_connection.ExecuteAsync(query, args), "ExecuteAsync: " + query);
        }

        public Task<T> ExecuteScalarAsync<T>(string query, params object[] args)
        {
            // On failure the answer is default(T), e.g. 0 for int, which is indistinguishable from
            // a real zero result.
            return Run(() => m_connection.ExecuteScalarAsync<T>(query, args), "ExecuteScalarAsync: " + query);
        }

        public Task<List<T>> QueryAsync<T>(string query, params object[] args) where T : new()
        {
            return Run(() => m_connection.QueryAsync<T>(query, args), "QueryAsync: " + query);
        }

        public Task<int> InsertAsync(object item, string caller)
        {
            // A failed insert answers 0 rows.
            return Run(() => m_connection.InsertAsync(item), caller);
        }

        public Task<int> InsertAllAsync(IEnumerable items, string caller)
        {
            return Run(() => m_connection.InsertAllAsync(items), caller);
        }

        public Task<int> UpdateAsync(object item, string caller)
        {
            return Run(() => m_connection.UpdateAsync(item), caller);
        }

        public Task<int> DeleteAsync(object item, string caller)
        {
            return Run(() => m_connection.DeleteAsync(item), caller);
        }

        public Task<CreateTableResult> CreateTableAsync<T>(string caller) where T : new()
        {
            return Run(() => m_connection.CreateTableAsync<T>(), caller);
        }

        /// <summary>
        /// Not wrapped: an exception from closing reaches the caller instead of ErrorOccurred.
        /// </summary>
        public Task CloseAsync()
        {
            return m_connection.CloseAsync();
        }

        /// <summary>
        /// Catches exceptions thrown when the task is created as well as when it is awaited, since
        /// both happen inside the try.
        /// </summary>
        private async Task<TResult> Run<TResult>(Func<Task<TResult>> call, string caller)
        {
            try
            {
                return await call();
            }
            catch (Exception ex)
            {
                OnError(ex, caller);
                return default(TResult);
            }
        }

        private void OnError(Exception ex, string caller)
        {
            try
            {
                if (m_log == null)
                {
                    m_log = RootWorkItem.Services.Get<ILogService>();
                }
                // A null caller is logged as "?"; the null-conditional calls skip logging when no
                // service or application log exists.
                m_log?.Application?.Error(LogSource, (caller ?? "?") + ": " + ex.ToString());
            }
            catch (Exception)
            {
                // the error is still raised below
            }
            // Raised after logging is attempted, even when the lookup or the log write threw.
            ErrorOccurred?.Invoke(ex);
        }
    }
}
