/*
 * Decrypts a Base64 string with TripleDES. The key and a fixed vector string are each left-padded
 * with spaces to 24 ASCII characters. The cipher bytes pass through a decrypting CryptoStream into
 * a memory stream, and the plain bytes come back as ASCII text.
 */
using System;
using System.Text;

namespace EMRBackUpViewer
{
    class Encryptor
    {

       public string DecryptString(string strEncrypted, string key)
        {
            string encKeyStr = key;
            string encVectorStr = "ProtectorMyVector";

            Byte[] byStrEncrypted = Convert.FromBase64String(strEncrypted);
            System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream(3 * 100);



            Byte[] byEncKey;
            Byte[] encVector;

            // A key of "abc" becomes 21 spaces followed by "abc", giving 24 bytes.
            byEncKey = Encoding.ASCII.GetBytes(encKeyStr.PadLeft(24, ' '));
            encVector = Encoding.ASCII.GetBytes(encVectorStr.PadLeft(24, ' '));

            System.Security.Cryptography.TripleDESCryptoServiceProvider myProvider = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            System.Security.Cryptography.CryptoStream objCryptoStream = new     System.Security.Cryptography.CryptoStream (objMemoryStream , myProvider.CreateDecryptor(byEncKey, encVector), System.Security.Cryptography.CryptoStreamMode.Write);

            objCryptoStream.Write(byStrEncrypted, 0, byStrEncrypted.GetLength(0));
            // Processes the last block and strips its padding; without this call the final
            // plaintext bytes never reach the memory stream.
            objCryptoStream.FlushFinalBlock();

            objMemoryStream.Position = 0;
            Byte[] strData = new Byte[objMemoryStream.Length];
            objMemoryStream.Read(strData, 0, Convert.ToInt32(objMemoryStream.Length));

            String strResult = Encoding.ASCII.GetString(strData);
            return strResult;
        }
    }
}
