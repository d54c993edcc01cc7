using System;
using System.Security.Cryptography;
using System.Text;

namespace MachineMain
{
    /// <summary>
    /// Decrypts the login that DBConfig.xml keeps as Base64 text encrypted with Triple DES (CBC,
    /// PKCS7 padding, UTF-8 text) under the program's own key and IV.
    /// </summary>
    public class TripleDesEncrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("MachineMainDBConfigKey24");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("ErpIV.08");

        public string DecryptString(string encrypted)
        {
            byte[] data = Convert.FromBase64String(encrypted);
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform decryptor = des.CreateDecryptor(Key, IV))
            {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
