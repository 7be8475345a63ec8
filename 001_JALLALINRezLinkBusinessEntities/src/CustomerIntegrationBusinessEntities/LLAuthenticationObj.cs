/*
 * Login record with an auth GUID held as a string, a user name, a password and a start time that
 * stays DateTime.MinValue until set.
 */
using System;

namespace JALLALIN.RezLink.BusinessEntities.CustomerIntegrationBusinessEntities
{
    public class LLAuthenticationObj
    {
        public string AuthGUID;
        public string UserName;
        public string Password;
        public DateTime StartDateTime;
    }
}
