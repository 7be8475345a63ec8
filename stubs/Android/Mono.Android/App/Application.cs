// Stand-in for Mono.Android's Android.App.Application (static Context: the one application Context of the
// stand-in device) and ApplicationAttribute. An Application also names the app's package: until the host sets
// Android.StandIn.AndroidDevice.PackageName/VersionName, they are the app assembly's name and version.
using System;
using Android.Content;
using Android.Runtime;
using Android.StandIn;

namespace Android.App
{
    public class Application : Context
    {
        private static readonly Context s_context = new ApplicationContextImpl();

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            var name = GetType().Assembly.GetName();
            AndroidDevice.PackageName ??= name.Name;
            AndroidDevice.VersionName ??= name.Version?.ToString(3);
        }

        public static Context Context => s_context;

        public virtual void OnCreate()
        {
        }

        private sealed class ApplicationContextImpl : Context
        {
            public override Context ApplicationContext => this;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
    }
}
