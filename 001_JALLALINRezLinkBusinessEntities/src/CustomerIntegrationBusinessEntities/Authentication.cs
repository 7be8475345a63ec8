/*
 * Carries a provider member code, a license key and an authentication token as public strings.
 */
namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class Authentication
    {
        public string ProviderMemberCode;
        public string LicenseKey;
        public string AuthenticationToken;
    }
}
