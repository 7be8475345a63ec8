using B2CSignIn;
using Microsoft.Identity.Client.Extensibility;
using OpenNETCF.IoC;
using Zalretor.Chauffeur.Identity;
using Xunit;

namespace Enterprise.Tests.Chauffeur.Foundation
{
    // Azure AD B2C sign-in (B2CAuthenticationService) through the sign-in stand-in the app fixture registered.
    public class SignInTests
    {
        [Fact]
        public async Task SignsInInteractivelyThenSilentlyThenOut()
        {
            // the app is logged in first, so signing out here matters to no one
            ChauffeurApp.LogIn();
            // The instance is shared, and the app has already signed in through it.
            var b2c = B2CAuthenticationService.Instance;

            var interactive = await b2c.SignInInteractiveAsync();
            Assert.Equal("driver1", interactive.UserName);
            Assert.Equal("token-driver1", interactive.AccessToken);
            Assert.False(interactive.SignedInSilent);

            // The interactive sign-in left an account cached, so this one completes without the
            // user.
            var silent = await b2c.SignInAsync();
            Assert.Equal("driver1", silent.UserName);
            Assert.True(silent.SignedInSilent);

            // signed out, the next sign-in needs the user again (and leaves an account cached)
            await b2c.SignOutAsync();
            var again = await b2c.SignInAsync();
            Assert.Equal("driver1", again.UserName);
            Assert.False(again.SignedInSilent);
        }

        [Fact]
        public async Task RefusedSignInGivesNoUser()
        {
            ChauffeurApp.LogIn();
            var signIn = (B2CSignInStandIn)RootWorkItem.Services.Get<ICustomWebUi>();
            // Refuse is shared with every other sign-in, so it is reset in the finally block.
            signIn.Refuse = true;
            try
            {
                var refused = await B2CAuthenticationService.Instance.SignInInteractiveAsync();
                // A refused sign-in still gives a result, but with no name and no token.
                Assert.Null(refused.UserName);
                Assert.Null(refused.AccessToken);
            }
            finally
            {
                signIn.Refuse = false;
            }
        }
    }
}
