using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MELDADEX.APP.Core
{
    /// <summary>
    /// Reversible encryption of secrets the program stores (gateway passwords, user IDs, receipt
    /// texts): AES-256 in CBC mode with the program's fixed key and a random IV per text. The
    /// result is Base64 of IV followed by the cipher text. Null and empty texts pass unchanged.
    /// </summary>
    public static class Cryptographer
    {
        // The program's own key material, hashed to the 256-bit AES key. It only keeps stored
        // secrets from being read as plain text in the database.
        private const string ProgramKey = "MELDADEX.APP.Core.Cryptographer/StoredSecrets/v1";
        private const int IvLength = 16;

        private static byte[] Key
        {
            get
            {
                using (SHA256 sha = SHA256.Create())
                    return sha.ComputeHash(Encoding.UTF8.GetBytes(ProgramKey));
            }
        }

        public static string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText)) return plainText;
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (ICryptoTransform enc = aes.CreateEncryptor())
                    using (CryptoStream cs = new CryptoStream(ms, enc, CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(data, 0, data.Length);
                        cs.FlushFinalBlock();
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// The plain text of a text made by Encrypt. Throws FormatException or
        /// CryptographicException for a text Encrypt did not make.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText)) return cipherText;
            byte[] all = Convert.FromBase64String(cipherText.Trim());
            if (all.Length <= IvLength || (all.Length - IvLength) % 16 != 0)
                throw new CryptographicException("The text is not an encrypted value.");
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                byte[] iv = new byte[IvLength];
                Buffer.BlockCopy(all, 0, iv, 0, IvLength);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] plain = dec.TransformFinalBlock(all, IvLength, all.Length - IvLength);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
