/*
 * Computes keyed HMAC-SHA1 digests of byte arrays, with the key taken from the UTF-8 bytes of a
 * string, and returns them as raw bytes or Base64 text.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ZalroLio.Parsing
{
    public class EncryptionService
    {
        private byte[] _key;

        public EncryptionService(string key)
        {
            _key = Encoding.UTF8.GetBytes(key);
        }

        /// <summary>
        /// Returns a one-way 20-byte digest, not reversible ciphertext. A new HMACSHA1 is built and
        /// disposed on each call, so calls share no hash state.
        /// </summary>
        public byte[] Encrypt(byte[] input)
        {
            using (var hmac = new HMACSHA1(_key))
            {
                return hmac.ComputeHash(input);
            }
        }

        public string EncryptToBase64(byte[] input)
        {
            // The 20 digest bytes become a 28-character Base64 string ending in one '=' pad.
            return Convert.ToBase64String(Encrypt(input));
        }

        /// <summary>
        /// Reads two hex characters at each even offset, so "0aff" gives {0x0A, 0xFF}. With an odd
        /// length, the last Substring runs past the end and throws.
        /// </summary>
        private byte[] HexToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                .Where(x => x%2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
        }
    }
}
