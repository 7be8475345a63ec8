using Zalretor.Chauffeur.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalretor.Chauffeur.Services
{
	/// <summary>
	/// A data set fetched from the API and kept in memory. Update fetches it again unless it is younger than
	/// the minimum age; either way Updated tells when the set was last fetched. An item counts as new until
	/// MarkAsSeen, unless the isSeen rule says it is seen already (e.g. a message that has been read).
	/// </summary>
	public class DataCache<T>
	{
		#region Fields

		private readonly object m_syncRoot = new object();
		private readonly Func<Task<IEnumerable<T>>> m_fetch;
		private readonly Func<T, string> m_key;
		private readonly Func<T, bool> m_isSeen;
		private readonly TimeSpan m_minimumAge;
		private readonly HashSet<string> m_seenKeys = new HashSet<string>();
		private List<T> m_items = new List<T>();
		// local time, as shown to the user
		private DateTime m_lastUpdate = DateTime.MinValue;
		private Task m_pendingUpdate;
		private int m_generation;

		#endregion

		public event EventHandler<DateTime> Updated;

		/// <param name="fetch">gets the set from the API; null when it can't (the cached set is kept)</param>
		/// <param name="key">identifies an item, to remember which ones were seen</param>
		public DataCache(Func<Task<IEnumerable<T>>> fetch, Func<T, string> key, TimeSpan minimumAge, Func<T, bool> isSeen = null)
		{
			m_fetch = fetch ?? throw new ArgumentNullException(nameof(fetch));
			m_key = key ?? throw new ArgumentNullException(nameof(key));
			m_minimumAge = minimumAge;
			m_isSeen = isSeen;
		}

		#region Properties

		public IEnumerable<T> Value
		{
			get
			{
				lock (m_syncRoot)
				{
					return m_items.ToArray();
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Fetches the set unless it is fresh and not forced; a call made while a fetch runs shares it.
		/// </summary>
		public Task Update(bool force)
		{
			Task<Task> fetch;
			Task pending;
			lock (m_syncRoot)
			{
				if (m_pendingUpdate != null && !m_pendingUpdate.IsCompleted)
				{
					return m_pendingUpdate;
				}
				if (!force && DateTime.Now - m_lastUpdate < m_minimumAge)
				{
					fetch = null;
					pending = Task.CompletedTask;
				}
				else
				{
					fetch = new Task<Task>(Fetch);
					m_pendingUpdate = pending = fetch.Unwrap();
				}
			}

			if (fetch == null)
			{
				Updated?.Invoke(this, m_lastUpdate);
			}
			else
			{
				// started here, outside the lock, on the caller's thread
				fetch.RunSynchronously();
			}
			return pending;
		}

		public DataItemCounts GetCounts()
		{
			lock (m_syncRoot)
			{
				return new DataItemCounts()
				{
					TotalItems = m_items.Count,
					NewItems = m_items.Count(i => !IsSeen(i))
				};
			}
		}

		public void MarkAsSeen()
		{
			lock (m_syncRoot)
			{
				m_seenKeys.UnionWith(m_items.Select(m_key).Where(k => k != null));
			}
			Updated?.Invoke(this, m_lastUpdate);
		}

		/// <summary>
		/// Removes the items that match (e.g. one the API has just assigned).
		/// </summary>
		public void Remove(Func<T, bool> match)
		{
			lock (m_syncRoot)
			{
				m_items = m_items.Where(i => !match(i)).ToList();
			}
			Updated?.Invoke(this, m_lastUpdate);
		}

		/// <summary>
		/// Tells the watchers that a cached item has changed.
		/// </summary>
		public void NotifyChanged()
		{
			Updated?.Invoke(this, m_lastUpdate);
		}

		public void Clear()
		{
			lock (m_syncRoot)
			{
				m_items = new List<T>();
				m_seenKeys.Clear();
				m_lastUpdate = DateTime.MinValue;
				m_generation++;
				m_pendingUpdate = null;
			}
			Updated?.Invoke(this, m_lastUpdate);
		}

		private bool IsSeen(T item)
		{
			return (m_isSeen?.Invoke(item) ?? false) || m_seenKeys.Contains(m_key(item) ?? string.Empty);
		}

		private async Task Fetch()
		{
			var generation = m_generation;
			try
			{
				var items = await m_fetch();
				lock (m_syncRoot)
				{
					// a set fetched before Clear (e.g. for the user who has just logged out) is dropped
					if (items != null && generation == m_generation)
					{
						m_items = items.Where(i => i != null).ToList();
						m_lastUpdate = DateTime.Now;
					}
				}
			}
			catch (Exception ex)
			{
				ApplicationContext.TrackError($"DataCache<{typeof(T).Name}>", ex.ToString());
			}
			Updated?.Invoke(this, m_lastUpdate);
		}

		#endregion
	}
}
