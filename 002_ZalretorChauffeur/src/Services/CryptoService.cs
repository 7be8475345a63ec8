using System;
using System.Security.Cryptography;
using System.Text;

namespace Zalretor.Chauffeur.Services
{
    // Hashes and random data for what the app keeps of a user's session
    public class CryptoService
    {
        private static readonly CryptoService s_instance = new CryptoService();

        public static CryptoService Instance => s_instance;

        /// <summary>
        /// The SHA-256 hash of the text's UTF-8 bytes, as Base64; null for null.
        /// </summary>
        public string GenerateHash(string text)
        {
            if (text == null)
            {
                return null;
            }
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        /// <summary>
        /// Cryptographically strong random bytes.
        /// </summary>
        public byte[] GenerateRandomData(int length)
        {
            return RandomNumberGenerator.GetBytes(length);
        }
    }
}
