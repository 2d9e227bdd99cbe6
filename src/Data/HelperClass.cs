using System;
using System.Security.Cryptography;
using System.Text;

namespace SmartGolfScorecard.Data
{
    /// <summary>
    /// Helpers shared by the forms and the data classes.
    /// </summary>
    internal class HelperClass
    {
        /// <summary>
        /// One-way encoding of the password, as it is stored in Settings and sent in the user
        /// agent: the SHA-1 hash of its UTF-8 bytes in lowercase hex.
        /// </summary>
        public static string EncodePassword(string password)
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
