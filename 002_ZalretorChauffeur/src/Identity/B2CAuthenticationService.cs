using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensibility;
using OpenNETCF.IoC;

namespace Zalretor.Chauffeur.Identity
{
    // Signs the driver in to Azure AD B2C through MSAL. A host may register an IMsalHttpClientFactory and an ICustomWebUi
    // in RootWorkItem.Services (a test's sign-in stand-in); on a device nothing is registered and MSAL's own HTTP and browser are used.
    public class B2CAuthenticationService
    {
        private static readonly B2CAuthenticationService m_instance = new B2CAuthenticationService();
        private readonly object m_syncRoot = new object();
        private IPublicClientApplication m_client;
        private IMsalHttpClientFactory m_httpClientFactory;

        private B2CAuthenticationService()
        {
        }

        public static B2CAuthenticationService Instance
        {
            get { return m_instance; }
        }

        // The public client, built again when the registered HTTP client factory changes (its token cache goes with it).
        private IPublicClientApplication Client
        {
            get
            {
                IMsalHttpClientFactory factory = RootWorkItem.Services.Get<IMsalHttpClientFactory>();
                lock (m_syncRoot)
                {
                    if (m_client == null || factory != m_httpClientFactory)
                    {
                        PublicClientApplicationBuilder builder = PublicClientApplicationBuilder.Create(B2CConstants.ClientId)
                            .WithB2CAuthority(B2CConstants.AuthoritySignIn)
                            .WithRedirectUri(B2CConstants.RedirectUri);
                        if (factory != null)
                        {
                            builder = builder.WithHttpClientFactory(factory);
                        }
                        m_client = builder.Build();
                        m_httpClientFactory = factory;
                    }
                    return m_client;
                }
            }
        }

        // Silent sign-in with the first cached account; when MSAL needs the user, signs in interactively.
        public async Task<UserContext> SignInAsync()
        {
            IPublicClientApplication client = Client;
            try
            {
                IEnumerable<IAccount> accounts = await client.GetAccountsAsync();
                AuthenticationResult result = await client.AcquireTokenSilent(B2CConstants.Scopes, accounts.FirstOrDefault()).ExecuteAsync();
                return ToUserContext(result, true);
            }
            catch (MsalUiRequiredException)
            {
                return await SignInInteractiveAsync();
            }
            catch (MsalException)
            {
                return new UserContext();
            }
        }

        public async Task<UserContext> SignInInteractiveAsync()
        {
            try
            {
                AcquireTokenInteractiveParameterBuilder builder = Client.AcquireTokenInteractive(B2CConstants.Scopes);
                ICustomWebUi webUi = RootWorkItem.Services.Get<ICustomWebUi>();
                if (webUi != null)
                {
                    builder = builder.WithCustomWebUi(webUi);
                }
                else if (App.UIParent != null)
                {
                    builder = builder.WithParentActivityOrWindow(App.UIParent);
                }
                AuthenticationResult result = await builder.ExecuteAsync();
                return ToUserContext(result, false);
            }
            catch (MsalException)
            {
                return new UserContext();
            }
        }

        public async Task SignOutAsync()
        {
            IPublicClientApplication client = Client;
            IEnumerable<IAccount> accounts = await client.GetAccountsAsync();
            foreach (IAccount account in accounts.ToList())
            {
                await client.RemoveAsync(account);
            }
        }

        // B2C puts the sign-in name in the "emails" claim; preferred_username where a policy emits it.
        private static UserContext ToUserContext(AuthenticationResult result, bool signedInSilent)
        {
            Claim userName = result.ClaimsPrincipal?.FindFirst("emails") ?? result.ClaimsPrincipal?.FindFirst("preferred_username");
            UserContext context = new UserContext();
            context.UserName = userName?.Value;
            context.AccessToken = result.AccessToken;
            context.SignedInSilent = signedInSilent;
            return context;
        }
    }
}
