using System;
using System.Security.Cryptography;
using System.Text;

namespace KMWSDL.PasswordEncrypt
{
    /// <summary>
    /// Password of a login_system request: never sent in clear; the device compares it with the digest of
    /// the password it keeps for the user.
    /// </summary>
    public class PasswordEncrypt
    {
        /// <summary>
        /// Returns Base64(SHA-256(UTF-8 of "userName:password")), or "" when there is no password.
        /// </summary>
        public string getPasswordString(string userName, string password)
        {
            if (string.IsNullOrEmpty(password))
                return "";

            using (SHA256 sha = SHA256.Create())
            {
                // A null user name hashes as ":password", so the device must hold the digest of
                // that same string for the login to match.
                byte[] digest = sha.ComputeHash(Encoding.UTF8.GetBytes((userName ?? "") + ":" + password));
                return Convert.ToBase64String(digest);
            }
        }
    }
}
