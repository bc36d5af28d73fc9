/*
 * Encrypts and decrypts strings with Triple DES, producing and consuming Base64 text whose first 8
 * bytes carry the IV. Both methods derive the key from the Key table in the same way, so text from
 * Encrypt can be read back by Decrypt only while that table and derivation stay unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace DeploymentTool.Utilities
{
    static class DesUtility
    {
        static byte[] Key = new byte[]
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        public static string Encrypt(string txt)
        {
            using (TripleDESCryptoServiceProvider cryptoProvider =
                 new TripleDESCryptoServiceProvider())
            {
                var key = new List<byte>();
                // Runs once per byte of the provider's default key length, which is 24 for Triple
                // DES, and takes every second table byte at indices 0, 2, ... 46; Decrypt repeats
                // this and the two must stay identical.
                for (int i = 0; i < cryptoProvider.Key.Length; i++)
                {
                    key.Add(Key[i * 2]);
                }

                cryptoProvider.Key = key.ToArray();
                // A fresh random IV per call makes two encryptions of the same text differ, which
                // is why the IV is stored with the ciphertext.
                cryptoProvider.GenerateIV();
                var encryptor = cryptoProvider.CreateEncryptor(cryptoProvider.Key, cryptoProvider.IV);

                using (MemoryStream memStream = new MemoryStream())
                {
                    using (CryptoStream cryptStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(cryptStream))
                        {
                            sw.Write(txt);
                        }
                        // Runs after the StreamWriter is disposed, which closes the CryptoStream
                        // and writes the final padded block; reading memStream before that would
                        // lose the block. The 8-byte IV is placed in front before Base64 encoding.
                        return Convert.ToBase64String(cryptoProvider.IV.Concat(memStream.ToArray()).ToArray());
                    }
                }
            }
        }

        public static string Decrypt(string txt)
        {
            // Invalid Base64 throws here, and input that decodes to fewer than 8 bytes makes the
            // Write count below negative, which throws.
            var txtBytes = Convert.FromBase64String(txt);
            using (TripleDESCryptoServiceProvider cryptoProvider =
                                            new TripleDESCryptoServiceProvider())
            {
                var key = new List<byte>();
                for (int i = 0; i < cryptoProvider.Key.Length; i++)
                {
                    key.Add(Key[i * 2]);
                }
                cryptoProvider.Key = key.ToArray();

                // Splits the payload back into the leading 8-byte IV and the ciphertext after it,
                // matching Encrypt's layout.
                cryptoProvider.IV = txtBytes.Take(8).ToArray();
                ICryptoTransform decryptor = cryptoProvider.CreateDecryptor(cryptoProvider.Key, cryptoProvider.IV);

                using (MemoryStream memStream = new MemoryStream())
                {
                    memStream.Write(txtBytes, 8, txtBytes.Length - 8);
                    // Rewinds so the CryptoStream reads the ciphertext from its start.
                    memStream.Seek(0, SeekOrigin.Begin);
                    using (CryptoStream cryptoStream =
                       new CryptoStream(memStream, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader sr = new StreamReader(cryptoStream))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
            }
        }
    }
}
