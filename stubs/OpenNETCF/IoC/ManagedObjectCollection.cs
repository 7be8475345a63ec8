// Stand-in for OpenNETCF.IoC's ManagedObjectCollection<TItem> (RootWorkItem.Items; OpenNETCF.IoC, not served here): a small working replacement.
// A thread-safe list of items plus the types registered to create them on first demand.

using System;
using System.Collections.Generic;

namespace OpenNETCF.IoC
{
    public sealed class ManagedObjectCollection<TItem>
        where TItem : class
    {
        private readonly object m_syncRoot = new object();
        private readonly List<TItem> m_items = new List<TItem>();
        private readonly Dictionary<Type, Type> m_registeredTypes = new Dictionary<Type, Type>();

        internal ManagedObjectCollection()
        {
        }

        // Remembers that an item asked for as TRegisterAs is created as a TConcrete; a later registration replaces it.
        public void RegisterType<TConcrete, TRegisterAs>()
            where TConcrete : class, TRegisterAs
            where TRegisterAs : class
        {
            lock (m_syncRoot)
            {
                m_registeredTypes[typeof(TRegisterAs)] = typeof(TConcrete);
            }
        }

        // The first item that is a T; when there is none, one is created (from the type registered as T, or T itself) and kept.
        public T GetFirstOrCreate<T>()
            where T : class
        {
            lock (m_syncRoot)
            {
                foreach (TItem item in m_items)
                {
                    T found = item as T;
                    if (found != null)
                    {
                        return found;
                    }
                }

                Type concrete;
                if (!m_registeredTypes.TryGetValue(typeof(T), out concrete))
                {
                    concrete = typeof(T);
                }

                T created = (T)ServiceCollection.Create(concrete);
                m_items.Add((TItem)(object)created);
                return created;
            }
        }
    }
}
