/*
 * Produces MD5 digests of a string as hexadecimal text, in two incompatible variants that differ
 * in byte encoding and letter case.
 */
using System.Text;
using System.Security.Cryptography;

namespace NordeTia.Utils
{
    public class SecurityUtil
    {
        /// <summary>
        /// Hashes the UTF-16 little-endian bytes and returns 32 uppercase hex digits; "A" is hashed
        /// as bytes 41 00.
        /// </summary>
        public static string KDHashUnicode(string input)
        {
            // Create a new instance of the MD5 object.
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.Unicode.GetBytes(input));

            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("X2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Hashes the UTF-8 bytes and returns lowercase hex, so for the same input this never
        /// equals KDHashUnicode's result, even for ASCII text.
        /// </summary>
        public static string KDHashUTF8(string input)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
