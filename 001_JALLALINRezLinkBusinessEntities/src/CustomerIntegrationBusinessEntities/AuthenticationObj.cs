/*
 * Holds an account number, user name and password as plain public fields.
 */
namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class AuthenticationObj
    {
        public string AccountNumber;
        public string UserName;
        public string Password;
    }
}
