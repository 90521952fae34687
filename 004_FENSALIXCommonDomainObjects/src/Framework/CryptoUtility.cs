// Framework helpers that the domain objects call from FENSALIX.Framework and that the framework
// assembly does not hold: turning a SecureString into text for a message, and decrypting a
// configured value with the application's symmetric algorithm.
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace FENSALIX.Framework
{
    public static class CryptoUtility
    {
        /// <summary>
        /// The text held by a SecureString; null gives null.
        /// </summary>
        public static string ToString(SecureString secureString)
        {
            if (secureString == null)
            {
                return null;
            }

            IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(secureString);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        /// <summary>
        /// Decrypts base64 text encrypted with the given algorithm; the plain bytes are read with
        /// originalEncoding.
        /// </summary>
        public static string Decrypt(string encryptedContent, SymmetricAlgorithm symmetricAlgorithm, Encoding originalEncoding)
        {
            byte[] encrypted = Convert.FromBase64String(encryptedContent);
            using (ICryptoTransform decryptor = symmetricAlgorithm.CreateDecryptor())
            {
                return originalEncoding.GetString(decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length));
            }
        }
    }

    /// <summary>
    /// The application's symmetric algorithm: AES with the key and IV given (base64) by the
    /// appSettings "cryptoAlgorithmKey" and "cryptoAlgorithmIV" of the configuration file.
    /// </summary>
    public sealed class CryptoAlgorithmManager
    {
        public static readonly CryptoAlgorithmManager Instance = new CryptoAlgorithmManager();

        private CryptoAlgorithmManager()
        {
        }

        private SymmetricAlgorithm _symmetricAlgorithm;

        /// <summary>
        /// Built from the settings on first use and kept.
        /// </summary>
        public SymmetricAlgorithm SymmetricAlgorithm
        {
            get
            {
                if (_symmetricAlgorithm == null)
                {
                    string key = ConfigurationManager.AppSettings["cryptoAlgorithmKey"];
                    string iv = ConfigurationManager.AppSettings["cryptoAlgorithmIV"];
                    if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(iv))
                    {
                        throw new FENSALIXConfigurationException(string.IsNullOrEmpty(key) ? "cryptoAlgorithmKey" : "cryptoAlgorithmIV");
                    }

                    Aes aes = Aes.Create();
                    aes.Key = Convert.FromBase64String(key);
                    aes.IV = Convert.FromBase64String(iv);
                    _symmetricAlgorithm = aes;
                }
                return _symmetricAlgorithm;
            }
        }
    }
}
