using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace CallaNo
{
    public static class Encrytion
    {

        #region EncrypData
        /// <summary>
        /// SaltString serves as both the password and the source of the salt. Key and IV are
        /// derived from it, so DecryptText needs the same SaltString. The plaintext is encoded as
        /// UTF-16 and the output is Base64.
        /// </summary>
        public static string EncryptText(string stringtoEncrypt, string SaltString)
        {
            //create new instance of RijndaelManaged

            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            //get byte representation of string

            Byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(stringtoEncrypt);

            //Generate a Password

            Byte[] Salt = Encoding.ASCII.GetBytes(SaltString.Length.ToString());

            //produce the key from the password and Salt

            PasswordDeriveBytes SecretKey = new
            PasswordDeriveBytes(SaltString, Salt);

            // create an encryptor from the secret key

            ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32),
            SecretKey.GetBytes(16));

            //create a memory stream
            MemoryStream memoryStream = new MemoryStream();



            //Create the crypto stream, pass it the memory stream

            //transform the bytes as requested and indicate this

            //object can be read from for encryption purpose

            CryptoStream cs = new CryptoStream(memoryStream, Encryptor,

            CryptoStreamMode.Write);



            //Write all data to the crypto stream and flush it

            cs.Write(PlainText, 0, PlainText.Length);

            // Writes the final padded block. Without it the last block is missing from
            // memoryStream when ToArray runs.
            cs.FlushFinalBlock();



            //Get Encrypted array of bytes from memory stream

            Byte[] CipherBytes = memoryStream.ToArray();

            //Close both streams

            memoryStream.Close();

            cs.Close();

            //Convert encrypted string to base 64 string

            string EncryptedData = Convert.ToBase64String(CipherBytes);



            return EncryptedData;


        }

        #endregion EncrypData



        #region DecrypData
        /// <summary>
        /// Reverses EncryptText. The input must be Base64, and SaltString must match the one used
        /// to encrypt, since it alone determines the key and IV.
        /// </summary>
        public static string DecryptText(string InputText, string SaltString)
        {
            //create new instance of primitive RijndaelManaged class

            RijndaelManaged RijndaelCipher = new RijndaelManaged();

            //Convert from base 64 string to byte array

            Byte[] EncryptedData = Convert.FromBase64String(InputText);

            //generate the key from the shared secret and the Salt

            Byte[] Salt = Encoding.ASCII.GetBytes(SaltString.Length.ToString());

            //Get secret key

            PasswordDeriveBytes SecretKey = new
            PasswordDeriveBytes(SaltString, Salt);

            // create a decryptor from the secret key

            ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32),
            SecretKey.GetBytes(16));

            // create memory stream with the encrypted data

            MemoryStream memoryStream = new MemoryStream(EncryptedData);

            //create a crypto stream and transform the data as

            //indicated then point to memory stream

            CryptoStream cs = new CryptoStream(memoryStream, Decryptor,

            CryptoStreamMode.Read);



            //Create a byte array equal in length to the encrypted data.

            //This is done because the deciphered text will always be

            //smaller than the ciphertext.

            Byte[] PlainText = new Byte[EncryptedData.Length];

            int decryptedCount = cs.Read(PlainText, 0, PlainText.Length);
            memoryStream.Close();

            cs.Close();

            //convert the byte array to a text string

            string DecryptedData = Encoding.Unicode.GetString(PlainText, 0, decryptedCount);
            return DecryptedData;


        }
        #endregion

    }
}
