namespace Zalretor.Chauffeur.Identity
{
    // The signed-in driver as LoginViewModel sees it; UserName null means the sign-in failed.
    public class UserContext
    {
        public string UserName { get; set; }
        public string AccessToken { get; set; }
        public bool SignedInSilent { get; set; }
    }
}
