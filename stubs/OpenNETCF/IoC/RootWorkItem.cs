// Stand-in for OpenNETCF.IoC's RootWorkItem (OpenNETCF.IoC, not served here): a small working replacement.
// The process-wide root of the app's services (one instance per registered type) and items (types registered for later creation).

namespace OpenNETCF.IoC
{
    public static class RootWorkItem
    {
        private static readonly ServiceCollection m_services = new ServiceCollection();
        private static readonly ManagedObjectCollection<object> m_items = new ManagedObjectCollection<object>();

        public static ServiceCollection Services
        {
            get { return m_services; }
        }

        public static ManagedObjectCollection<object> Items
        {
            get { return m_items; }
        }
    }
}
