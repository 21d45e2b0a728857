using Chilkat;

namespace CallaNo
{
    public static class Encryption256
    {
        static private string Encrypt(string simpletext, string key)
        {
            Chilkat.Crypt2 crypt = new Chilkat.Crypt2();

            //  Any string unlocks the component for the 1st 30-days.
            crypt.UnlockComponent("Anything for 30-day trial");

            //  AES 256-bit key, CBC mode
            crypt.CryptAlgorithm = "aes";
            crypt.CipherMode = "cbc";
            crypt.KeyLength = 256;
            crypt.PaddingScheme = 3;
            crypt.EncodingMode = "hex";

            //initial vector        
            string ivHex = "1234567890123456";
            crypt.SetEncodedIV(ivHex, "ascii");
            string keyHex = key;
            crypt.SetEncodedKey(keyHex, "ascii");

            string textToEncrypt = simpletext;

            //  Encrypt...
            string encStr = crypt.EncryptStringENC(textToEncrypt);
            return encStr;

        }

        static private string Decrypt(string encrypted_text, string key)
        {
            Chilkat.Crypt2 crypt = new Chilkat.Crypt2();

            //  Any string unlocks the component for the 1st 30-days.
            crypt.UnlockComponent("Anything for 30-day trial");

            //  AES 256-bit key, CBC mode
            crypt.CryptAlgorithm = "aes";
            crypt.CipherMode = "cbc";
            crypt.KeyLength = 256;
            crypt.PaddingScheme = 3;
            crypt.EncodingMode = "hex";

            //initial vector        
            string ivHex = "1234567890123456";
            crypt.SetEncodedIV(ivHex, "ascii");
            
            string keyHex = key;
            crypt.SetEncodedKey(keyHex, "ascii");
                      
            //  Decrypt...
            string plainAgain = crypt.DecryptStringENC(encrypted_text);
            return plainAgain;
        }
    }
}
