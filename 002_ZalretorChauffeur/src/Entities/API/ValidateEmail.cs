/*
 * Holds a user's ID, password ID and user name for email validation.
 */
using System.Collections.Generic;

namespace Zalretor.Chauffeur.Entities.API
{
    /// <summary>
    /// Used for validating email
    /// </summary>
    public class ValidateEmail
    {
        public string UserID { get; set; }

        public string PasswordID { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Fixed order: user ID, password ID, user name; null properties stay as null entries.
        /// </summary>
        public List<string> GetInformation()
        {
            return new List<string> { UserID, PasswordID, UserName };
        }
    }
}
