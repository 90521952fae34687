/*
 * String extension that AES-encrypts the text's UTF-16 bytes and returns the ciphertext as Base64.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace ELVIREN.MeldaZa.Domain.Utils
{
    public static class EncryptionUtils
    {
       public static string Encrypt(this string clearText)
       {
            string Password = "PASSWORD_PLACEHOLDER";            
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            using (Aes encryptor = Aes.Create())
            {                
                // The key and IV are both derived from a fixed password and salt. Every input
                // therefore encrypts to the same output on every call.
                var pdb = new Rfc2898DeriveBytes(Password, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                encryptor.Key = pdb.GetBytes(32);
                // The IV is the next 16 bytes of the same derivation stream, following the 32-byte
                // key, so key and IV never overlap.
                encryptor.IV = pdb.GetBytes(16);
                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        cs.Close();
                    }
                    clearText = System.Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        } 
   }
}
