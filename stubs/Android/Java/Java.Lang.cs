// Stand-in for Mono.Android's Java.Lang.Object (the base of every Java-backed object; IDisposable with a Handle)
// and Java.Lang.JavaSystem.Exit (recorded on the stand-in device, the host's process is not ended).
using System;
using System.Threading;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        private static long s_nextHandle;
        private IntPtr m_handle;

        public Object()
        {
            m_handle = new IntPtr(Interlocked.Increment(ref s_nextHandle));
        }

        /// <summary>
        /// Transfer is ignored here; Mono.Android uses it to manage the handle.
        /// </summary>
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            m_handle = handle;
        }

        public IntPtr Handle => m_handle;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            m_handle = IntPtr.Zero;
        }
    }

    public sealed class JavaSystem : Object
    {
        public static void Exit(int status)
        {
            Android.StandIn.AndroidDevice.ExitCode = status;
        }
    }
}

namespace Java.Interop
{
    // Stand-in for Java.Interop's JavaObjectExtensions: the app imports the namespace and uses nothing in it.
    public static class JavaObjectExtensions
    {
    }
}
