/*
 * Encrypts strings with Rijndael in CBC mode under a key derived from a passphrase, returns the
 * result as Base64, and reverses that in Decrypt. Both methods derive the same 32-byte key with
 * PasswordDeriveBytes and no salt, and both use one shared IV. Decrypt therefore recovers only
 * text that Encrypt produced with the same passphrase.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Encrypt
{
    public static class StringCipher
    {
        // This constant determines the number of bits in the encryption key.
        private const int keysize = 256;

        public static string Encrypt(string plainText, string passPhrase)
        {
            // Get the bytes of the string
            byte[] bytesToBeEncrypted = Encoding.UTF8.GetBytes(plainText);

            using (PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null))
            {
                // keysize / 8 = 256 / 8 = 32 bytes, a 256-bit key.
                byte[] keyBytes = password.GetBytes(keysize / 8);

                // Block size and padding keep the RijndaelManaged defaults, a 128-bit block with
                // PKCS7 padding. Output length is the input length rounded up to a multiple of 16
                // bytes, with a full extra block when the input is already a multiple.
                using (RijndaelManaged symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.Mode = CipherMode.CBC;
                    
                    using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes))
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
                                // Writes the padded last block before the stream is read. For
                                // example, a 5-byte input becomes 16 ciphertext bytes and 24
                                // Base64 characters.
                                cryptoStream.FlushFinalBlock();
                                return Convert.ToBase64String(memoryStream.ToArray());
                            }
                        }
                    }
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            // Get the bytes of the string
            byte[] bytesToBeDecrypted = Convert.FromBase64String(cipherText);

            using (PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null))
            {
                byte[] keyBytes = password.GetBytes(keysize / 8);

                using (RijndaelManaged symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.Mode = CipherMode.CBC;

                    using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes))
                    {
                        using (MemoryStream memoryStream = new MemoryStream(bytesToBeDecrypted))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // Padded ciphertext is never shorter than its plaintext, so a
                                // buffer of the ciphertext length holds the result. Only the bytes
                                // read are decoded, which drops the padding: 16 ciphertext bytes
                                // from a 5-byte text give a read of 5.
                                var decriptedFromJavascript = new byte[bytesToBeDecrypted.Length];
                                var read = cryptoStream.Read(decriptedFromJavascript, 0, decriptedFromJavascript.Length);
                                return Encoding.UTF8.GetString(decriptedFromJavascript, 0, read);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by Encrypt and Decrypt. Its byte count must match the 128-bit block size for
        /// CreateEncryptor and CreateDecryptor to accept it.
        /// </summary>
        private static readonly byte[] initVectorBytes = Encoding.ASCII.GetBytes("PLACEHOLDER_IV16");
    }
}
