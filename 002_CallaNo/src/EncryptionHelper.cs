/*
 * Encrypts and decrypts strings with Triple DES under one key, the MD5 hash of a fixed constant,
 * and one fixed 8-byte IV, with Base64 as the text form. Both methods derive the key and IV the
 * same way, and DecryptMD5 reverses EncryptMD5 only because of that.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Management;


namespace CallaNo
{
    public static class EncryptionHelper
    {
        // IV (Initialization Vector) is an arbitrary number as the starting point for the randomness of encryption. 
        // It should have 8 bytes.
        private static readonly byte[] IV = new byte[] { 240, 3, 45, 29, 0, 76, 173, 59 };

        // Define a CryptoKey to encrypt or decrypt string. It can be any string. 
        private const string cryptoKey = "cryptoKey";


        public static string EncryptMD5(string s)
        {
            // Null or empty input returns an empty string without creating a cipher.
            if (null == s || s.Length == 0)
                return string.Empty;

            string encrypted = string.Empty;
            try
            {
                // ASCII encoding turns characters outside ASCII into '?', so such text does not
                // come back unchanged after a round trip.
                byte[] bytIn = ASCIIEncoding.ASCII.GetBytes(s);
                
                //set the private key
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                // MD5 yields 16 bytes, which TripleDES accepts as a two-key key. The IV is also
                // fixed, so the same input always gives the same Base64.
                tdes.Key = md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(cryptoKey));
                tdes.IV = IV;
                
                encrypted = Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(bytIn, 0, bytIn.Length));
                
            }
            catch (Exception)
            {
                throw;
            }
            return encrypted;
        }


        public static string DecryptMD5(string s)
        {
            if (null == s || s.Length == 0)
                return string.Empty;
            
            string plain = string.Empty;

            try
            {
                byte[] bytIn = Convert.FromBase64String(s);
                
                //set the private key
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                tdes.Key = md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(cryptoKey));
                tdes.IV = IV;
 
                // Malformed Base64 or ciphertext made under another key makes FromBase64String or
                // TransformFinalBlock throw, and the catch rethrows it unchanged.
                plain = ASCIIEncoding.ASCII.GetString(tdes.CreateDecryptor().TransformFinalBlock(bytIn, 0, bytIn.Length));
              
               
            }
            catch (Exception)
            {
                throw;
            }
            return plain;
        }
    }
}
