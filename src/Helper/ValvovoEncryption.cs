/*
 * Encrypts and decrypts strings with AES, producing and reading Base64 text of UTF-8 bytes. Each
 * call builds a fresh Aes through CreateAes, which derives the same key and IV every time, so
 * Decrypt reverses the output of Encrypt across calls and processes. Null or empty input gives an
 * empty string in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace Valvovo.ReplicationCore.Helper
{
    public static class ValvovoEncryption
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("Valvovo.ReplicationCore");

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            using (var aes = CreateAes())
            using (var encryptor = aes.CreateEncryptor())
            {
                var plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            using (var aes = CreateAes())
            using (var decryptor = aes.CreateDecryptor())
            {
                var cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            // Derives 48 bytes with 1000 SHA-256 iterations, using the same bytes as both password
            // and salt: the first 32 become the 256-bit key and the last 16 become the IV.
            var key = Rfc2898DeriveBytes.Pbkdf2(Salt, Salt, 1000, HashAlgorithmName.SHA256, 48);
            aes.Key = key.AsSpan(0, 32).ToArray();
            aes.IV = key.AsSpan(32, 16).ToArray();
            return aes;
        }
    }
}
