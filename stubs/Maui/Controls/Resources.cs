// Stand-in for Microsoft.Maui.Controls' ResourceDictionary, Style, Setter and DataTrigger: a dictionary of keyed
// resources (its merged dictionaries searched after its own entries), and styles that keep their setters.
// A style is not applied to the elements that use it.
using System;
using System.Collections.Generic;

namespace Microsoft.Maui.Controls
{
    public class ResourceDictionary
    {
        private readonly Dictionary<string, object> m_entries = new Dictionary<string, object>();

        public ResourceDictionary()
        {
        }

        public ICollection<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();

        public object this[string index]
        {
            get
            {
                if (TryGetValue(index, out var value))
                {
                    return value;
                }
                throw new KeyNotFoundException($"The resource '{index}' is not present in the dictionary.");
            }
        }

        public void Add(string key, object value)
        {
            m_entries.Add(key, value);
        }

        // The last merged dictionary wins, as in MAUI.
        public bool TryGetValue(string key, out object value)
        {
            if (m_entries.TryGetValue(key, out value))
            {
                return true;
            }
            var merged = new List<ResourceDictionary>(MergedDictionaries);
            for (var i = merged.Count - 1; i >= 0; i--)
            {
                if (merged[i].TryGetValue(key, out value))
                {
                    return true;
                }
            }
            value = null;
            return false;
        }
    }

    public sealed class Style
    {
        public Style(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; }

        public Style BasedOn { get; set; }

        public IList<Setter> Setters { get; } = new List<Setter>();
    }

    public sealed class Setter
    {
        public Setter()
        {
        }

        public BindableProperty Property { get; set; }

        public object Value { get; set; }
    }

    public sealed class DataTrigger
    {
        public DataTrigger(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; }
    }
}
