// Stand-in for Mono.Android's Android.Content.Intent: keeps its action, data, type, flags, component and extras.
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionPowerConnected = "android.intent.action.ACTION_POWER_CONNECTED";
        public const string ActionPowerDisconnected = "android.intent.action.ACTION_POWER_DISCONNECTED";
        public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        private readonly Dictionary<string, object> m_extras = new Dictionary<string, object>();

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = new ComponentName(packageContext, type);
        }

        public string Action { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public ComponentName Component { get; private set; }

        public string Package { get; internal set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent SetType(string type)
        {
            // Data is kept here, unlike Android, where setting the type also clears the data.
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            m_extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            m_extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            m_extras[name] = value;
            return this;
        }

        public Intent PutParcelableArrayListExtra(string name, IList<IParcelable> value)
        {
            m_extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return m_extras.TryGetValue(name, out var value) ? value as string : null;
        }

        public string[] GetStringArrayExtra(string name)
        {
            return m_extras.TryGetValue(name, out var value) ? value as string[] : null;
        }

        public IList<IParcelable> GetParcelableArrayListExtra(string name)
        {
            return m_extras.TryGetValue(name, out var value) ? value as IList<IParcelable> : null;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return m_extras.TryGetValue(name, out var value) && value is int i ? i : defaultValue;
        }

        // The activity of an installed app that handles this intent (Android.StandIn.AndroidDevice.InstalledActivities), or null.
        public ComponentName ResolveActivity(PackageManager pm)
        {
            if (Component != null)
            {
                return Component;
            }
            // The PackageManager argument and the Package property are not used, and only the
            // action is matched; Android resolves through the package manager and also weighs the
            // data, type and categories.
            if (Action != null && Android.StandIn.AndroidDevice.InstalledActivities.TryGetValue(Action, out var component))
            {
                return component;
            }
            return null;
        }
    }
}
