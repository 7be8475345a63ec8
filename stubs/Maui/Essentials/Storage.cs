// Stand-in for Essentials' Microsoft.Maui.Storage Preferences and IPreferences: an in-memory store of values by
// key (a null or empty sharedName is the default store, as on Android). Setting null removes the key, as in MAUI.
using System;
using System.Collections.Generic;

namespace Microsoft.Maui.Storage
{
    public interface IPreferences
    {
        bool ContainsKey(string key, string sharedName = null);

        T Get<T>(string key, T defaultValue, string sharedName = null);

        void Set<T>(string key, T value, string sharedName = null);
    }

    public static class Preferences
    {
        private static readonly PreferencesImplementation s_default = new PreferencesImplementation();

        public static IPreferences Default => s_default;

        public static DateTime Get(string key, DateTime defaultValue)
        {
            return Default.Get(key, defaultValue);
        }

        public static void Set(string key, DateTime value)
        {
            Default.Set(key, value);
        }

        private sealed class PreferencesImplementation : IPreferences
        {
            private readonly Dictionary<(string, string), object> m_values = new Dictionary<(string, string), object>();

            public bool ContainsKey(string key, string sharedName = null)
            {
                lock (m_values)
                {
                    return m_values.ContainsKey(Key(key, sharedName));
                }
            }

            public T Get<T>(string key, T defaultValue, string sharedName = null)
            {
                lock (m_values)
                {
                    return m_values.TryGetValue(Key(key, sharedName), out var value) ? (T)value : defaultValue;
                }
            }

            public void Set<T>(string key, T value, string sharedName = null)
            {
                lock (m_values)
                {
                    if (value == null)
                    {
                        m_values.Remove(Key(key, sharedName));
                    }
                    else
                    {
                        // Any type of value is kept as is in this stub; MAUI accepts only its
                        // supported types, such as strings, numbers, bool and DateTime, and throws
                        // NotSupportedException for others.
                        m_values[Key(key, sharedName)] = value;
                    }
                }
            }

            private static (string, string) Key(string key, string sharedName)
            {
                return (string.IsNullOrEmpty(sharedName) ? string.Empty : sharedName, key);
            }
        }
    }
}
