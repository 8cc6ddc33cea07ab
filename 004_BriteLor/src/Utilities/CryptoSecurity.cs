using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace BriteLor.Utilities
{
    /// <summary>
    /// Symmetric encryption used by the API protocol and the device-link QR text.
    /// AES-CBC with PKCS7 padding; the 256-bit key is the SHA-256 of the given key, and an empty key means the library's
    /// built-in key. The cipher text is the random IV followed by the encrypted bytes, as Base64 when it is text.
    /// </summary>
    public static class CryptoSecurity
    {
        private const string BuiltInKey = "BriteLor.Utilities.CryptoSecurity";

        private static Aes CreateAes(string key)
        {
            var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(key) ? BuiltInKey : key));
            return aes;
        }

        private static byte[] Decrypt(byte[] data, string key)
        {
            using var aes = CreateAes(key);
            var ivLength = aes.BlockSize / 8;
            return aes.DecryptCbc(data.AsSpan(ivLength), data.AsSpan(0, ivLength));
        }

        /// <summary>
        /// Encrypts UTF-8 text and returns it as Base64
        /// </summary>
        public static string SymmetricEncrypt(string plainText, string key)
        {
            using var aes = CreateAes(key);
            var iv = RandomNumberGenerator.GetBytes(aes.BlockSize / 8);
            var encrypted = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), iv);
            return Convert.ToBase64String([.. iv, .. encrypted]);
        }

        /// <summary>
        /// Decrypts Base64 text made by SymmetricEncrypt
        /// </summary>
        public static string SymmetricDecrypt(string cipherText, string key)
        {
            return Encoding.UTF8.GetString(Decrypt(Convert.FromBase64String(cipherText), key));
        }

        /// <summary>
        /// Decrypts a stream of Base64 text made by SymmetricEncrypt into the output stream
        /// </summary>
        public static async Task SymmetricDecryptStreamAsync(Stream input, Stream output, string key, int bufferSize)
        {
            using var aes = CreateAes(key);
            using var base64 = new CryptoStream(input, new FromBase64Transform(), CryptoStreamMode.Read, leaveOpen: true);
            var iv = new byte[aes.BlockSize / 8];
            await base64.ReadExactlyAsync(iv);
            aes.IV = iv;
            using var decrypted = new CryptoStream(base64, aes.CreateDecryptor(), CryptoStreamMode.Read, leaveOpen: true);
            await decrypted.CopyToAsync(output, bufferSize);
        }

        /// <summary>
        /// Decrypts raw bytes (IV followed by the encrypted bytes) with the built-in key
        /// </summary>
        public static byte[] RawSymmetricDecrypt(byte[] data)
        {
            return Decrypt(data, "");
        }
    }
}
