// Stand-in for the outside library LEGO.BCL, which can't be had here: only the members this project calls.
using System;
using System.Security.Cryptography;
using System.Text;

namespace LEGO.BCL
{
    public static class Hash
    {
        /// <summary>
        /// The SHA-256 digest of the text's UTF-8 bytes, as hex digits.
        /// </summary>
        public static string ComputeSHA256Hash(string text, bool lowerCase)
        {
            using (var sha = SHA256.Create())
            {
                string hex = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", string.Empty);
                return lowerCase ? hex.ToLowerInvariant() : hex;
            }
        }
    }
}
