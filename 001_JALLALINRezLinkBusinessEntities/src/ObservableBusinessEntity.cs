/*
 * Stores each property's value in a dictionary keyed by property name and raises PropertyChanged
 * whenever SetValue stores a new value. Subclass properties call GetValue and SetValue without a
 * name, so the calling property's name becomes the key. The dictionary is not serialized, so after
 * deserialization it is recreated empty on first use and the earlier values are gone.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
#endregion
namespace JALLALIN.RezLink.BusinessEntities
{
    /// <summary>
    /// Base of the entities that keep their values in a property bag; setting a value raises PropertyChanged for its name
    /// </summary>
    [Serializable]
    public class ObservableBusinessEntity : INotifyPropertyChanged
    {
        #region fields
        [NonSerialized]
        private Dictionary<string, object> m_values = new Dictionary<string, object>();
        #endregion

        #region INotifyPropertyChanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region property bag
        protected T GetValue<T>([CallerMemberName] string propertyName = null)
        {
            object value;
            // A missing key, a stored null or a value of another type all give default(T), for
            // example 0 for an int.
            if ((m_values ??= new Dictionary<string, object>()).TryGetValue(propertyName, out value) && value is T)
            {
                return (T)value;
            }
            return default(T);
        }

        protected void SetValue<T>(T value, [CallerMemberName] string propertyName = null)
        {
            object current;
            // Setting the same value again stores nothing and raises no event, so setting 5 twice
            // notifies once.
            if ((m_values ??= new Dictionary<string, object>()).TryGetValue(propertyName, out current) && Equals(current, value))
            {
                return;
            }
            m_values[propertyName] = value;
            OnPropertyChanged(propertyName);
        }
        #endregion
    }
}
