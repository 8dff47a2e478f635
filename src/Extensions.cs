using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Expand.Extensions {
    /// <summary>
    /// Encrypt and Decrypt use AES with a key derived from the key string by SHA-256. The random IV
    /// is kept in front of the cipher text, and the whole is Base64 text. A null string gives null.
    /// </summary>
    public static class ExpandExtensions {
        public static byte[] ToBytes(this FileInfo Info) {
            return File.ReadAllBytes(Info.FullName);
        }

        public static string ToBase64(this byte[] Data) {
            return Convert.ToBase64String(Data);
        }

        public static string Encrypt(this string Text, string Key) {
            if (Text == null) return null;
            using (var aes = CreateAes(Key)) {
                var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(Text), aes.IV);
                var result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return result.ToBase64();
            }
        }

        public static string Decrypt(this string Text, string Key) {
            if (Text == null) return null;
            var data = Convert.FromBase64String(Text);
            using (var aes = CreateAes(Key)) {
                var ivLength = aes.BlockSize / 8;
                var plain = aes.DecryptCbc(data.AsSpan(ivLength), data.AsSpan(0, ivLength));
                return Encoding.UTF8.GetString(plain);
            }
        }

        private static Aes CreateAes(string Key) {
            var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(Key));
            return aes;
        }
    }
}
