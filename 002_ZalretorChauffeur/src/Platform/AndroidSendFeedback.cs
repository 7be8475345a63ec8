/*
 * Lets the user email the app's log files. CanSendEmail checks that some app handles a
 * multi-attachment send intent. SendLogFilesViaEmail finds files matching LogFilePattern in
 * LogFileDirectory, turns each into a FileProvider content URI and attaches them. Both static
 * settings are filled in by AndroidPlatform.InitializeLogServices.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Zalretor.Chauffeur.Interfaces;

namespace Zalretor.Chauffeur.Platform
{
    using Android.App;
    using System.IO;
    using Java.IO;

    public class AndroidSendFeedback : ISendFeedback
    {
        public static string LogFileDirectory { get; set; }
        public static string LogFilePattern { get; set; }

        public bool CanSendEmail
        {
            get
            {
                // An empty recipient is enough, since only whether some activity resolves the
                // intent matters.
                Intent intent = getIntent(String.Empty);
                return intent.ResolveActivity(Application.Context.PackageManager) != null;
            }
        }

        public void SendLogFilesViaEmail(string toEmailAddress)
        {
            var activity = Android.App.Application.Context;
            var intent = getIntent(toEmailAddress);

            List<IParcelable> fileUris = new List<IParcelable>();

            if (!String.IsNullOrEmpty(LogFileDirectory) && !String.IsNullOrEmpty(LogFilePattern) && Directory.Exists(LogFileDirectory))
            {
                // A file the provider cannot map is skipped without notice, so the email may carry
                // fewer attachments than files found.
                var files = Directory.GetFiles(LogFileDirectory, LogFilePattern);
                if (files != null && files.Length > 0)
                {
                    var fileProviderName = $"com.zalretor.vendor.fileprovider";
                    foreach (var filename in files)
                    {
                        var f = new Java.IO.File(filename);
                        try
                        {
                            fileUris.Add(AndroidX.Core.Content.FileProvider.GetUriForFile(Android.App.Application.Context, fileProviderName, f));
                        }
                        catch (Exception ex)
                        {
                            //Skip File
                        }
                    }
                }
                // The stream extra is added only when the directory and pattern are usable;
                // otherwise the email opens with no attachments.
                intent.PutParcelableArrayListExtra(Intent.ExtraStream, fileUris);
            }
            // NewTask is needed because the activity starts from the application context.
            // GrantReadUriPermission lets the receiving mail app read the content URIs.
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission);
            activity.StartActivity(intent);
        }

        Intent getIntent(string destinationAddress)
        {
            // The send-multiple action is what allows a list of attachments in the stream extra.
            Intent emailIntent = new Intent(Intent.ActionSendMultiple);
            emailIntent.SetType("text/plain");
            emailIntent.PutExtra(Intent.ExtraEmail, new string[] { destinationAddress });
            var version = Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionName;
            emailIntent.PutExtra(Intent.ExtraSubject, "iChauffeur Android Log files from v" + version);
            emailIntent.PutExtra(Intent.ExtraText, "Here are my log files");
            return emailIntent;
        }
    }
}
