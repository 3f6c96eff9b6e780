/*
 * Builds a random string of the requested length from uppercase letters and digits, taking one
 * cryptographic random byte per character and mapping it into the 36-character alphabet.
 */
using System;
using System.Security.Cryptography;

namespace clsComFile
{
    public class main
    {
        /// <summary>
        /// Returns nLength random characters from A-Z and 0-9.
        /// </summary>
        public static string RandomKeyString(int nLength)
        {
            const string szChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            byte[] random = new byte[nLength];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(random);
            }

            char[] key = new char[nLength];
            for (int i = 0; i < nLength; i++)
            {
                // A byte of 200 gives 200 % 36 = 20, which picks 'U'.
                key[i] = szChars[random[i] % szChars.Length];
            }
            return new string(key);
        }
    }
}
