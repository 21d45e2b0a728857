// Stand-in for the Chilkat encryption library's Crypt2 class, which no package registry here
// serves. It holds only the members that Encryption.cs and Encryption256.cs call, and does real
// AES-CBC through System.Security.Cryptography. UnlockComponent holds no licence: it returns false.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Chilkat
{
    public class Crypt2
    {
        public string CryptAlgorithm = "aes";
        public string CipherMode = "cbc";
        public string EncodingMode = "hex";
        /// <summary>Key length in bits; AES takes 128, 192 or 256, and a smaller value gives 128.</summary>
        public int KeyLength = 256;
        /// <summary>3 pads with zero bytes, which decryption strips; any other value pads as PKCS7.</summary>
        public int PaddingScheme = 0;
        private byte[] key = new byte[0];
        private byte[] iv = new byte[16];

        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        public void SetEncodedKey(string keyStr, string encoding)
        {
            key = Decode(keyStr, encoding);
        }

        public void SetEncodedIV(string ivStr, string encoding)
        {
            iv = Decode(ivStr, encoding);
        }

        public string EncryptStringENC(string str)
        {
            byte[] plain = Encoding.UTF8.GetBytes(str);
            using (Aes aes = CreateAes())
            {
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return BitConverter.ToString(cipher).Replace("-", "");
            }
        }

        public string DecryptStringENC(string str)
        {
            byte[] cipher = Decode(str, "hex");
            using (Aes aes = CreateAes())
            {
                string plain = Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
                return PaddingScheme == 3 ? plain.TrimEnd('\0') : plain;
            }
        }

        private Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = System.Security.Cryptography.CipherMode.CBC;
            aes.Padding = PaddingScheme == 3 ? PaddingMode.Zeros : PaddingMode.PKCS7;
            int bytes = KeyLength >= 256 ? 32 : KeyLength >= 192 ? 24 : 16;
            byte[] sized = new byte[bytes];
            Array.Copy(key, sized, Math.Min(key.Length, bytes));
            aes.Key = sized;
            byte[] block = new byte[16];
            Array.Copy(iv, block, Math.Min(iv.Length, 16));
            aes.IV = block;
            return aes;
        }

        private static byte[] Decode(string s, string encoding)
        {
            if (encoding != "hex")
                return Encoding.ASCII.GetBytes(s);
            byte[] bytes = new byte[s.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
