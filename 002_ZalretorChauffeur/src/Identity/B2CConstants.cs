namespace Zalretor.Chauffeur.Identity
{
    // The Azure AD B2C tenant, app registration and sign-in user flow the chauffeur app signs in with.
    public static class B2CConstants
    {
        public const string Tenant = "zalretorb2c.onmicrosoft.com";
        public const string HostName = "zalretorb2c.b2clogin.com";
        public const string ClientId = "6f3c2a8e-4b1d-4e7a-9c55-2d8e1f0b7a31";
        public const string PolicySignIn = "B2C_1_signin";
        public const string AuthorityBase = "https://" + HostName + "/tfp/" + Tenant + "/";
        public const string AuthoritySignIn = AuthorityBase + PolicySignIn;
        public const string RedirectUri = "msal" + ClientId + "://auth";

        public static readonly string[] Scopes = new string[] { "https://" + Tenant + "/chauffeur-api/access" };
    }
}
