// Stand-in for Plugin.Firebase (CloudMessaging and Core): CrossFirebase.Initialize records the activity it was
// given; the cloud-messaging implementation answers no token until one is given (OnTokenRefresh, as Firebase
// hands a new token to the plugin).
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Plugin.Firebase.Core.Platforms.Android
{
    public static class CrossFirebase
    {
        // Stand-in record: the activities Initialize was called with.
        public static List<Activity> Initializations { get; } = new List<Activity>();

        public static void Initialize(Activity activity)
        {
            lock (Initializations)
            {
                Initializations.Add(activity);
            }
        }
    }
}

namespace Plugin.Firebase.CloudMessaging
{
    public interface IFirebaseCloudMessaging
    {
        Task CheckIfValidAsync();

        Task<string> GetTokenAsync();
    }

    public static class CrossFirebaseCloudMessaging
    {
        private static readonly FirebaseCloudMessagingImplementation s_current = new FirebaseCloudMessagingImplementation();

        public static IFirebaseCloudMessaging Current => s_current;
    }

    public sealed class FirebaseCloudMessagingImplementation : IFirebaseCloudMessaging
    {
        private string m_token;

        internal FirebaseCloudMessagingImplementation()
        {
        }

        public static string ChannelId { get; set; }

        // Stand-in record: the intents handed to OnNewIntent.
        public static List<Intent> HandledIntents { get; } = new List<Intent>();

        public static void OnNewIntent(Intent intent)
        {
            lock (HandledIntents)
            {
                HandledIntents.Add(intent);
            }
        }

        public void OnTokenRefresh(string token)
        {
            m_token = token;
        }

        public Task CheckIfValidAsync()
        {
            return Task.CompletedTask;
        }

        public Task<string> GetTokenAsync()
        {
            return Task.FromResult(m_token);
        }
    }
}
