/*
 * Hash derives a new key with a random salt for a password, and Verify recomputes it from the salt
 * and iteration count read back from the stored string.
 */
using System;
using System.Security.Cryptography;

namespace Dorvivo
{
    /// <summary>
    /// Passwords are stored as a salted PBKDF2 (HMAC-SHA256) hash: "iterations.salt.hash", salt and hash in Base64.
    /// </summary>
    public static class PasswordHash
    {
        /// <summary>
        /// Verify reads the count from the stored text, so raising this still accepts hashes made
        /// with the old value.
        /// </summary>
        const int Iterations = 100000;

        public static string Hash(string password)
        {
            // The salt is 16 random bytes and the key 32, so the result reads as "100000."
            // followed by 24 and then 44 Base64 characters.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, 16, Iterations, HashAlgorithmName.SHA256))
                return Iterations + "." + Convert.ToBase64String(pbkdf2.Salt) + "." + Convert.ToBase64String(pbkdf2.GetBytes(32));
        }

        public static bool Verify(string password, string stored)
        {
            string[] parts = (stored ?? "").Split('.');
            int iterations;
            // Null, or text without exactly three dot-separated parts, returns false.
            if (parts.Length != 3 || !int.TryParse(parts[0], out iterations))
                return false;
            byte[] expected = Convert.FromBase64String(parts[2]);
            byte[] actual;
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, Convert.FromBase64String(parts[1]), iterations, HashAlgorithmName.SHA256))
                actual = pbkdf2.GetBytes(expected.Length);
            // Every byte is compared before deciding, so the time taken does not depend on where
            // the first mismatch lies.
            int difference = 0;
            for (int i = 0; i < expected.Length; i++)
                difference |= expected[i] ^ actual[i];
            return difference == 0;
        }
    }
}
