// Stand-in for Microsoft.Maui.LifecycleEvents: ConfigureLifecycleEvents, ILifecycleBuilder, the Android builder
// and the two Android lifecycle delegates the app registers. The registered delegates are kept by event name;
// nothing raises them here.
using System;
using System.Collections.Generic;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui.LifecycleEvents
{
    public interface ILifecycleBuilder
    {
        void AddEvent<TDelegate>(string eventName, TDelegate action) where TDelegate : Delegate;
    }

    public interface IAndroidLifecycleBuilder : ILifecycleBuilder
    {
    }

    public static class AndroidLifecycle
    {
        public delegate void OnActivityResult(global::Android.App.Activity activity, int requestCode, global::Android.App.Result resultCode, global::Android.Content.Intent data);

        public delegate void OnCreate(global::Android.App.Activity activity, global::Android.OS.Bundle savedInstanceState);
    }

    public static class AndroidLifecycleExtensions
    {
        public static ILifecycleBuilder AddAndroid(this ILifecycleBuilder builder, Action<IAndroidLifecycleBuilder> configureDelegate)
        {
            configureDelegate?.Invoke(new AndroidLifecycleBuilder(builder));
            return builder;
        }

        public static IAndroidLifecycleBuilder OnActivityResult(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnActivityResult del)
        {
            lifecycle.AddEvent(nameof(AndroidLifecycle.OnActivityResult), del);
            return lifecycle;
        }

        public static IAndroidLifecycleBuilder OnCreate(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnCreate del)
        {
            lifecycle.AddEvent(nameof(AndroidLifecycle.OnCreate), del);
            return lifecycle;
        }

        private sealed class AndroidLifecycleBuilder : IAndroidLifecycleBuilder
        {
            private readonly ILifecycleBuilder m_builder;

            public AndroidLifecycleBuilder(ILifecycleBuilder builder)
            {
                m_builder = builder;
            }

            public void AddEvent<TDelegate>(string eventName, TDelegate action) where TDelegate : Delegate
            {
                m_builder.AddEvent(eventName, action);
            }
        }
    }

    public static class MauiAppHostBuilderExtensions
    {
        /// <summary>
        /// The delegate runs at once, on the builder's LifecycleEvents; MAUI instead registers it
        /// and runs it when the app's lifecycle event service is built.
        /// </summary>
        public static MauiAppBuilder ConfigureLifecycleEvents(this MauiAppBuilder builder, Action<ILifecycleBuilder> configureDelegate)
        {
            configureDelegate?.Invoke(builder.LifecycleEvents);
            return builder;
        }
    }

    // The delegates registered for each event name.
    internal sealed class LifecycleBuilder : ILifecycleBuilder
    {
        private readonly Dictionary<string, List<Delegate>> m_events = new Dictionary<string, List<Delegate>>();

        public void AddEvent<TDelegate>(string eventName, TDelegate action) where TDelegate : Delegate
        {
            if (!m_events.TryGetValue(eventName, out var list))
            {
                list = new List<Delegate>();
                m_events.Add(eventName, list);
            }
            list.Add(action);
        }
    }
}
