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
            crypt.SetEncodedIV("1234567890123456", "ascii");
            crypt.SetEncodedKey(key, "ascii");

            //  Encrypt...
            return crypt.EncryptStringENC(simpletext);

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
            crypt.SetEncodedIV("1234567890123456", "ascii");
            
            crypt.SetEncodedKey(key, "ascii");
                      
            //  Decrypt...
            return crypt.DecryptStringENC(encrypted_text);
        }
    }
}
