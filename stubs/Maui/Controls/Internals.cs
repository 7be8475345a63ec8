// Stand-in for Microsoft.Maui.Controls.Internals' INameScope and NameScope: a name scope keeps the names
// registered in it, finds them again, and is attached to an element as a bindable value.
using System.Collections.Generic;

namespace Microsoft.Maui.Controls.Internals
{
    public interface INameScope
    {
        object FindByName(string name);

        void RegisterName(string name, object scopedElement);
    }

    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty = BindableProperty.Create("NameScope", typeof(INameScope), typeof(NameScope));

        private readonly Dictionary<string, object> m_names = new Dictionary<string, object>();

        public NameScope()
        {
        }

        public object FindByName(string name)
        {
            lock (m_names)
            {
                return m_names.TryGetValue(name, out var element) ? element : null;
            }
        }

        // A name already registered throws, as in MAUI.
        public void RegisterName(string name, object scopedElement)
        {
            lock (m_names)
            {
                m_names.Add(name, scopedElement);
            }
        }

        public static INameScope GetNameScope(BindableObject bindable)
        {
            return (INameScope)bindable.GetValue(NameScopeProperty);
        }

        public static void SetNameScope(BindableObject bindable, INameScope value)
        {
            bindable.SetValue(NameScopeProperty, value);
        }
    }
}
