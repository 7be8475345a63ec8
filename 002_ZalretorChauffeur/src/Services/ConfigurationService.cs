/*
 * Configuration sections are kept one object per type, for the life of the service. The first
 * GetConfiguration of a type loads it from its JSON preference entry, or creates it with new T(),
 * and caches it under a lock. UpdateConfiguration replaces the cached object and rewrites the
 * stored JSON.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Services
{
    /// <summary>
    /// Keeps the app's configuration sections (Zalretor.Chauffeur.Configuration) in memory and in the app's
    /// preferences as JSON, one entry a section. A section never stored is a new default one.
    /// </summary>
    public class ConfigurationService : IConfigurationService
    {
        private const string KeyPrefix = "Configuration.";

        /// <summary>
        /// Each caller of GetConfiguration gets this same instance, so changing it alters what
        /// later callers see, but nothing is stored until UpdateConfiguration runs.
        /// </summary>
        private readonly Dictionary<Type, object> m_sections = new Dictionary<Type, object>();
        private readonly object m_lock = new object();

        public T GetConfiguration<T>() where T : class, new()
        {
            lock (m_lock)
            {
                object section;
                if (!m_sections.TryGetValue(typeof(T), out section))
                {
                    // When nothing is stored, or the stored JSON can't be read, a fresh new T() is
                    // cached but not written to preferences.
                    section = Load<T>() ?? new T();
                    m_sections[typeof(T)] = section;
                }
                return (T)section;
            }
        }

        public void UpdateConfiguration<T>(T section) where T : class, new()
        {
            if (section == null)
            {
                throw new ArgumentNullException(nameof(section));
            }
            lock (m_lock)
            {
                m_sections[typeof(T)] = section;
                // The preference is written inside the lock, so the cached object and the stored
                // JSON change together for concurrent callers.
                Preferences.Default.Set(Key<T>(), JsonConvert.SerializeObject(section));
            }
        }

        private static T Load<T>() where T : class, new()
        {
            var json = Preferences.Default.Get<string>(Key<T>(), null);
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            try
            {
                // The JSON text "null" deserializes to null, and GetConfiguration then falls back
                // to new T().
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static string Key<T>()
        {
            // The key uses the type's short name, for example "Configuration.AppSettings", so the
            // namespace plays no part in it.
            return KeyPrefix + typeof(T).Name;
        }
    }
}
