/*
 * Encrypts and decrypts strings with Triple DES in ECB mode, keyed by the MD5 hash of the ASCII
 * bytes of a fixed constant, with the text carried as UTF-8 inside Base64. Both directions share
 * one static cipher object and set its key and mode on every call. Any failure becomes an empty
 * string, so callers can't tell a failed call from an empty result.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace PriraRix
{
    public class Crypto 
    {
        private static TripleDESCryptoServiceProvider TripleDES =
                    new TripleDESCryptoServiceProvider();
        private static MD5CryptoServiceProvider MD5 =
                    new MD5CryptoServiceProvider();

        private const string key = "##$$%%";

        // Hash an input string and return the hash bytes.
        public static byte[] MD5Hash(string value)
        {
            // Convert the input string to a byte array and compute the hash.
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(value);
            return MD5.ComputeHash(buffer);
        }

        public static string Encrypt(string stringToEncrypt)
        {
            try
            {
                // MD5 yields 16 bytes, a key length Triple DES accepts.
                TripleDES.Key = MD5Hash(key);
                TripleDES.Mode = CipherMode.ECB;
                byte[] buff = System.Text.Encoding.UTF8.GetBytes(stringToEncrypt);
                return Convert.ToBase64String(TripleDES.CreateEncryptor().TransformFinalBlock(buff, 0, buff.Length));
            }
            catch (Exception)
            {
                // A null input also lands here, because UTF8.GetBytes throws on null.
                return string.Empty;
            }
        }

        public static string Decrypt(string encryptedString)
        {
            try
            {
                if (encryptedString != null)
                {
                    TripleDES.Key = MD5Hash(key);
                    TripleDES.Mode = CipherMode.ECB;
                    byte[] buff = Convert.FromBase64String(encryptedString);
                    return System.Text.Encoding.UTF8.GetString(TripleDES.CreateDecryptor().TransformFinalBlock(buff, 0, buff.Length));
                }
                else
                    return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
