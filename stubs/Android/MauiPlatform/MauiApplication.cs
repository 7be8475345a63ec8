// Stand-in for MAUI's Android platform base classes (Microsoft.Maui.Core, Android): MauiApplication, the
// Android.App.Application whose OnCreate builds the app with CreateMauiApp(), and MauiAppCompatActivity.
// MauiApp itself is the MAUI stand-in's (stubs/Maui).
using System;
using Android.Runtime;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui
{
    public abstract class MauiApplication : Android.App.Application
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership)
        {
        }

        public static MauiApplication Current { get; private set; }

        protected abstract MauiApp CreateMauiApp();

        public override void OnCreate()
        {
            Current = this;
            // MAUI keeps the built app; this stub drops it.
            CreateMauiApp();
            base.OnCreate();
        }
    }

    public class MauiAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        public MauiAppCompatActivity()
        {
        }
    }
}
