/*
 * Opens a local file in whichever installed app handles a view request for it. The file is exposed
 * through a content URI from the app's FileProvider, which lets another app read it.
 */
using System.IO;
using Android.Content;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Platform
{
    // Shows a local file in the app the device has for it, through the app's file provider
    public class AndroidFileViewer : IFileViewer
    {
        /// <summary>
        /// The authority must match a FileProvider declared in the app's manifest, or GetUriForFile
        /// throws.
        /// </summary>
        private const string FileProviderName = "com.zalretor.vendor.fileprovider";

        public bool CanShow(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            // Checks that some installed activity resolves the view intent before anything tries
            // to start it.
            return GetIntent(path).ResolveActivity(Android.App.Application.Context.PackageManager) != null;
        }

        /// <summary>
        /// Precondition: CanShow returned true; otherwise StartActivity can throw because no
        /// activity handles the intent.
        /// </summary>
        public void DisplayFile(string path)
        {
            Android.App.Application.Context.StartActivity(GetIntent(path));
        }

        private Intent GetIntent(string path)
        {
            var uri = AndroidX.Core.Content.FileProvider.GetUriForFile(Android.App.Application.Context, FileProviderName, new Java.IO.File(path));
            var intent = new Intent(Intent.ActionView, uri);
            // NewTask is required when starting an activity from the application context;
            // GrantReadUriPermission lets the viewer read the content URI.
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission);
            return intent;
        }
    }
}
