/*
 * Encrypts ASCII text with Triple DES in CBC mode with zero padding and returns lowercase hex,
 * either all of it or its first 12 characters. adjust_key_length makes the key 24 characters long.
 * The key and IV are set the same way on every call, so equal input always gives equal output.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;


namespace CallaNo
{
    public static class TripleDESEncrypt
    {
        public static string Encrypt(string Data, string Key, bool Full)
        {
            Key = adjust_key_length(Key);
            string tmp;
            byte[] KeyArray = System.Text.ASCIIEncoding.ASCII.GetBytes(Key);

            byte[] IV = System.Text.ASCIIEncoding.ASCII.GetBytes("evoreade");
            byte[] toEncryptArray = System.Text.ASCIIEncoding.ASCII.GetBytes(Data);

            byte[] resultArray = new byte[0];

            System.Security.Cryptography.TripleDES TDES = System.Security.Cryptography.TripleDES.Create();
            TDES.IV = IV;
            TDES.Key = KeyArray;
            TDES.Mode = CipherMode.CBC;
            TDES.Padding = PaddingMode.Zeros;
            
            ICryptoTransform cTransform = TDES.CreateEncryptor();

            resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            
            int cnt = Bin2Hex(resultArray).Length;
            // The short form is the first 12 hex characters, which are the first 6 cipher bytes.
            if (cnt >= 12) tmp = Bin2Hex(resultArray).Substring(0, 12);
            else tmp = "";
            
            if(Full) return Bin2Hex(resultArray);
            else return tmp;
        }

        private static string adjust_key_length(string key)
        {
            int cnt = 0;

            // Example: "abc" gains the digits 0 to 9, wraps to 0 and ends as
            // "abc012345678901234567890". Longer keys are cut to 24 characters.
            while (key.Length < 24)
            {
                key += cnt++;

                if (cnt > 9) cnt = 0;
            }

            key = key.Substring(0, 24);

            return key;
        }
        private static string Bin2Hex(byte[] bin)
        {

            StringBuilder builder = new StringBuilder(bin.Length * 2);
            foreach (byte b in bin)
            {

                // "x" gives lowercase hex without a leading zero, so PadLeft turns byte 10 into
                // "0a".
                builder.Append(b.ToString("x").PadLeft(2, '0'));

            }
            return builder.ToString();

        }

    }
}
