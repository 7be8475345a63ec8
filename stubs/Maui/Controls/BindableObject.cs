// Stand-in for Microsoft.Maui.Controls' BindableObject, BindableProperty, BindingMode, BindingBase, Binding,
// IValueConverter, BindableObjectExtensions and Element: a BindableObject keeps one value per BindableProperty
// and records the bindings set on it. There is no binding engine.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Microsoft.Maui.Controls
{
    public abstract class BindableObject : INotifyPropertyChanged
    {
        private readonly object m_lock = new object();
        private readonly Dictionary<BindableProperty, object> m_values = new Dictionary<BindableProperty, object>();
        private readonly Dictionary<BindableProperty, BindingBase> m_bindings = new Dictionary<BindableProperty, BindingBase>();
        private object m_bindingContext;

        public event PropertyChangedEventHandler PropertyChanged;

        public object BindingContext
        {
            get { return m_bindingContext; }
            set
            {
                if (ReferenceEquals(m_bindingContext, value))
                {
                    return;
                }
                m_bindingContext = value;
                OnBindingContextChanged();
            }
        }

        public object GetValue(BindableProperty property)
        {
            lock (m_lock)
            {
                return m_values.TryGetValue(property, out var value) ? value : property.DefaultValue;
            }
        }

        public void SetValue(BindableProperty property, object value)
        {
            bool changed;
            lock (m_lock)
            {
                var old = m_values.TryGetValue(property, out var current) ? current : property.DefaultValue;
                m_values[property] = value;
                changed = !Equals(old, value);
            }
            if (changed)
            {
                OnPropertyChanged(property.PropertyName);
            }
        }

        // Recorded only: nothing carries values between the binding's source and the property.
        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            lock (m_lock)
            {
                m_bindings[targetProperty] = binding;
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnBindingContextChanged()
        {
        }
    }

    public sealed class BindableProperty
    {
        private BindableProperty(string propertyName, object defaultValue)
        {
            PropertyName = propertyName;
            DefaultValue = defaultValue;
        }

        public string PropertyName { get; }

        internal object DefaultValue { get; }

        // A value type's property without a default gets the type's default value, as in MAUI. The declaring type
        // and binding mode matter only to a binding engine, which the stand-in has not.
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null, BindingMode defaultBindingMode = BindingMode.OneWay)
        {
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
            {
                defaultValue = Activator.CreateInstance(returnType);
            }
            return new BindableProperty(propertyName, defaultValue);
        }
    }

    public enum BindingMode
    {
        Default = 0,
        TwoWay = 1,
        OneWay = 2,
    }

    public abstract class BindingBase
    {
    }

    public sealed class Binding : BindingBase
    {
        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null, string stringFormat = null, object source = null)
        {
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; }

        public BindingMode Mode { get; }

        public IValueConverter Converter { get; }

        public object ConverterParameter { get; }

        public string StringFormat { get; }

        public object Source { get; }
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path)
        {
            self.SetBinding(targetProperty, new Binding(path));
        }
    }

    public abstract class Element : BindableObject
    {
        private readonly Dictionary<BindableProperty, string> m_dynamicResources = new Dictionary<BindableProperty, string>();

        public string StyleId { get; set; }

        // Recorded only: no resource lookup through a tree of elements.
        public void SetDynamicResource(BindableProperty property, string key)
        {
            lock (m_dynamicResources)
            {
                m_dynamicResources[property] = key;
            }
        }
    }
}
