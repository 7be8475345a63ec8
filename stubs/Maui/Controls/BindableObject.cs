// Stand-in for Microsoft.Maui.Controls' BindableObject, BindableProperty, BindingMode, BindingBase, Binding,
// IValueConverter, BindableObjectExtensions, NameScopeExtensions and Element: a BindableObject keeps one value per
// BindableProperty; its BindingContext is its parent element's unless set on itself, as in MAUI. A small binding engine:
// each binding is applied one way from the BindingContext, or from its Source when it has one (a dotted path, the
// converter if given), again when that object raises PropertyChanged for the path's first name. Element has its Parent and
// FindByName over the name scope of its XAML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Microsoft.Maui.Controls
{
    public abstract class BindableObject : INotifyPropertyChanged
    {
        private readonly object m_lock = new object();
        private readonly Dictionary<BindableProperty, object> m_values = new Dictionary<BindableProperty, object>();
        private readonly Dictionary<BindableProperty, BindingBase> m_bindings = new Dictionary<BindableProperty, BindingBase>();
        private object m_bindingContext;
        private bool m_ownBindingContext;

        public event PropertyChangedEventHandler PropertyChanged;

        public object BindingContext
        {
            get { return m_bindingContext; }
            set
            {
                m_ownBindingContext = true;
                ChangeBindingContext(value);
            }
        }

        // the parent's BindingContext, which a context set on the object itself outranks
        internal void InheritBindingContext(object context)
        {
            if (!m_ownBindingContext)
            {
                ChangeBindingContext(context);
            }
        }

        private void ChangeBindingContext(object value)
        {
            if (ReferenceEquals(m_bindingContext, value))
            {
                return;
            }
            if (m_bindingContext is INotifyPropertyChanged old)
            {
                old.PropertyChanged -= OnContextPropertyChanged;
            }
            m_bindingContext = value;
            if (value is INotifyPropertyChanged source)
            {
                source.PropertyChanged += OnContextPropertyChanged;
            }
            OnContextPropertyChanged(value, new PropertyChangedEventArgs(null));
            OnBindingContextChanged();
            OnInheritedBindingContextChanged(value);
        }

        private protected virtual void OnInheritedBindingContextChanged(object context)
        {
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

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            var plain = (Binding)binding;
            lock (m_lock)
            {
                m_bindings[targetProperty] = binding;
            }
            // a binding with its own Source follows that object rather than the BindingContext
            if (plain.Source is INotifyPropertyChanged source)
            {
                source.PropertyChanged += (s, e) => { if (Follows(plain, e)) { Apply(targetProperty, plain); } };
            }
            Apply(targetProperty, plain);
        }

        private static bool Follows(Binding binding, PropertyChangedEventArgs e)
        {
            return string.IsNullOrEmpty(e.PropertyName) || (binding.Path ?? "").Split('.')[0] == e.PropertyName;
        }

        // the bindings whose path starts with the name the BindingContext changed (every binding when it gives none)
        private void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            KeyValuePair<BindableProperty, BindingBase>[] bindings;
            lock (m_lock)
            {
                bindings = m_bindings.ToArray();
            }
            foreach (var pair in bindings)
            {
                var binding = (Binding)pair.Value;
                if (binding.Source == null && Follows(binding, e))
                {
                    Apply(pair.Key, binding);
                }
            }
        }

        private void Apply(BindableProperty property, Binding binding)
        {
            object value = binding.Source ?? m_bindingContext;
            if (value == null)
            {
                return;
            }
            foreach (var name in (binding.Path ?? "").Split('.'))
            {
                if (name.Length > 0 && value != null)
                {
                    value = value.GetType().GetProperty(name)?.GetValue(value);
                }
            }
            if (binding.Converter != null)
            {
                value = binding.Converter.Convert(value, property.ReturnType, binding.ConverterParameter, CultureInfo.CurrentUICulture);
            }
            SetValue(property, value ?? property.DefaultValue);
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
        private BindableProperty(string propertyName, Type returnType, object defaultValue)
        {
            PropertyName = propertyName;
            ReturnType = returnType;
            DefaultValue = defaultValue;
        }

        public string PropertyName { get; }

        public Type ReturnType { get; }

        internal object DefaultValue { get; }

        // A value type's property without a default gets the type's default value, as in MAUI. The declaring type
        // and default binding mode are not kept: every binding here is one way.
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null, BindingMode defaultBindingMode = BindingMode.OneWay)
        {
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
            {
                defaultValue = Activator.CreateInstance(returnType);
            }
            return new BindableProperty(propertyName, returnType, defaultValue);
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

    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            return (T)element.FindByName(name);
        }
    }

    public abstract class Element : BindableObject
    {
        private readonly Dictionary<BindableProperty, string> m_dynamicResources = new Dictionary<BindableProperty, string>();
        private readonly List<Element> m_children = new List<Element>();
        private Element m_parent;

        public string StyleId { get; set; }

        // Set by the XAML of the element's page or control; the element takes the parent's BindingContext.
        public Element Parent
        {
            get { return m_parent; }
            set
            {
                m_parent?.m_children.Remove(this);
                m_parent = value;
                value?.m_children.Add(this);
                InheritBindingContext(value?.BindingContext);
            }
        }

        // The element of that name in the name scope of the nearest XAML (this element's own, or an ancestor's).
        public object FindByName(string name)
        {
            for (var element = this; element != null; element = element.Parent)
            {
                var scope = Internals.NameScope.GetNameScope(element);
                if (scope != null)
                {
                    return scope.FindByName(name);
                }
            }
            return null;
        }

        private protected override void OnInheritedBindingContextChanged(object context)
        {
            foreach (var child in m_children.ToArray())
            {
                child.InheritBindingContext(context);
            }
        }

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
