// Stand-in for MSAL's Android-only Microsoft.Identity.Client.AuthenticationContinuationHelper (absent from the net8.0
// build of the real Microsoft.Identity.Client). On Android it hands an activity result to the interactive sign-in
// waiting for it; here interactive sign-in goes through MSAL's custom web UI, so no sign-in waits for an activity
// result and the call does nothing.
using Android.App;
using Android.Content;

namespace Microsoft.Identity.Client
{
    public static class AuthenticationContinuationHelper
    {
        public static void SetAuthenticationContinuationEventArgs(int requestCode, Result resultCode, Intent data)
        {
        }
    }
}
