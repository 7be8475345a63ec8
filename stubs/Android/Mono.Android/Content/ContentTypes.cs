// Stand-in for Mono.Android's Android.Content: IntentFilter, BroadcastReceiver (and its attribute), ComponentName
// and ActivityFlags.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> m_actions = new List<string>();

        public IntentFilter(string action)
        {
            m_actions.Add(action);
        }

        public bool HasAction(string action)
        {
            return m_actions.Contains(action);
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver()
        {
        }

        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }

        public bool Exported { get; set; }
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public ComponentName(Context pkg, Type cls)
        {
            PackageName = pkg?.PackageName;
            // ClassName is the .NET full type name here; on Android it is the name of the Java
            // class registered for the type.
            ClassName = cls.FullName;
        }

        public string PackageName { get; }

        public string ClassName { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
        BroughtToFront = 4194304,
        ClearTop = 67108864,
        NewTask = 268435456,
    }
}
