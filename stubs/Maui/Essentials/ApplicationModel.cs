// Stand-in for Essentials' Microsoft.Maui.ApplicationModel members that the app calls (MainThread, Browser,
// Permissions, PermissionStatus, Platform, and the feature exceptions) and ApplicationModel.DataTransfer's
// Clipboard. The served Microsoft.Maui.Essentials throws on these calls on net10.0, so they are stood in:
// the main thread is whichever thread asks, the browser and clipboard keep what they were given, and every
// permission is granted.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public static class MainThread
    {
        // Runs the action at once on the calling thread.
        public static void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            action();
            return Task.CompletedTask;
        }
    }

    public interface IBrowser
    {
        Task<bool> OpenAsync(Uri uri);
    }

    public static class Browser
    {
        private static readonly BrowserImplementation s_default = new BrowserImplementation();

        // Every address the app opened, oldest first. Lock the list to read it while the app runs.
        public static readonly List<Uri> Opened = new List<Uri>();

        public static IBrowser Default => s_default;

        public static Task<bool> OpenAsync(string uri)
        {
            return Default.OpenAsync(new Uri(uri));
        }

        private sealed class BrowserImplementation : IBrowser
        {
            public Task<bool> OpenAsync(Uri uri)
            {
                lock (Opened)
                {
                    Opened.Add(uri);
                }
                return Task.FromResult(true);
            }
        }
    }

    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return Task.FromResult(PermissionStatus.Granted);
        }

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return Task.FromResult(PermissionStatus.Granted);
        }

        // A granted permission needs no rationale.
        public static bool ShouldShowRationale<TPermission>() where TPermission : BasePermission, new()
        {
            return false;
        }

        public abstract class BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class LocationAlways : BasePermission
        {
        }
    }

    public enum PermissionStatus
    {
        Granted = 3,
    }

    // Android's application Context and current Activity. MauiAppCompatActivity's OnCreate calls Init, as MAUI's does.
    public static class Platform
    {
        public static global::Android.Content.Context AppContext => global::Android.App.Application.Context;

        public static global::Android.App.Activity CurrentActivity { get; private set; }

        public static void Init(global::Android.App.Activity activity, global::Android.OS.Bundle bundle)
        {
            CurrentActivity = activity;
        }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException()
        {
        }
    }

    public class FeatureNotEnabledException : InvalidOperationException
    {
        public FeatureNotEnabledException()
        {
        }
    }

    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException(string message)
            : base(message)
        {
        }
    }
}

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public interface IClipboard
    {
        Task SetTextAsync(string text);
    }

    public static class Clipboard
    {
        private static readonly ClipboardImplementation s_default = new ClipboardImplementation();

        public static IClipboard Default => s_default;

        // What the app last put on the clipboard.
        public static string Text { get; private set; }

        private sealed class ClipboardImplementation : IClipboard
        {
            public Task SetTextAsync(string text)
            {
                Text = text;
                return Task.CompletedTask;
            }
        }
    }
}
