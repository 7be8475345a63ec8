using Android.Content;
using Android.OS;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Platform
{
    // Keeps the CPU running (a partial wake lock with a timeout) so the status reports go on while the screen is off
    public class AndroidKeepAwakeService : IKeepAwakeService
    {
        private const string WakeLockTag = "Zalretor.Chauffeur:KeepAwake";

        private readonly object m_lock = new object();
        private PowerManager.WakeLock m_wakeLock;

        public void WakeUp(int milliseconds)
        {
            if (milliseconds <= 0)
            {
                return;
            }
            lock (m_lock)
            {
                if (m_wakeLock == null)
                {
                    var powerManager = Android.App.Application.Context.GetSystemService(Context.PowerService) as PowerManager;
                    if (powerManager == null)
                    {
                        return;
                    }
                    m_wakeLock = powerManager.NewWakeLock(WakeLockFlags.Partial, WakeLockTag);
                }
                m_wakeLock.Acquire(milliseconds);
            }
        }
    }
}
