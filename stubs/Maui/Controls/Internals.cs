// Stand-in for Microsoft.Maui.Controls.Internals' INameScope and NameScope: a name scope keeps the names
// registered in it and is attached to an element as a bindable value.
using System.Collections.Generic;

namespace Microsoft.Maui.Controls.Internals
{
    public interface INameScope
    {
        void RegisterName(string name, object scopedElement);
    }

    public class NameScope : INameScope
    {
        public static readonly BindableProperty NameScopeProperty = BindableProperty.Create("NameScope", typeof(INameScope), typeof(NameScope));

        private readonly Dictionary<string, object> m_names = new Dictionary<string, object>();

        public NameScope()
        {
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
