// Stand-in for OpenNETCF.Extensions' event helper (not served here), reached through namespace System as the app calls it:
// handler.Fire(sender) raises the event when it has subscribers.

namespace System
{
    public static class EventHandlerExtensions
    {
        public static void Fire(this EventHandler handler, object sender)
        {
            handler?.Invoke(sender, EventArgs.Empty);
        }
    }
}
