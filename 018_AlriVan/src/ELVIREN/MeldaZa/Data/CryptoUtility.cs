using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Decrypts and encrypts data based on symmetric and hash algorithms.
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/questions/10207681/stringbuilder-how-do-i-clear-the-buffer/10207746#10207746
    /// http://msdn.microsoft.com/en-us/library/system.security.cryptography.securestring.aspx
    /// http://msdn.microsoft.com/en-us/library/system.runtime.interopservices.marshal.securestringtobstr.aspx
    /// http://msdn.microsoft.com/en-us/library/system.runtime.interopservices.marshal.zerofreebstr.aspx
    /// </remarks>
    public static class CryptoUtility
    {
        /// <summary>
        /// Decrypts input to output given a cryptotransform.
        /// </summary>
        /// <example>
        /// <code>
        /// using (var inputStream = new FileStream("inputFilePath",FileMode.Open))
        /// {
        ///     using (var outputStream = new FileStream("outputFilePath",FileMode.Create))
        ///     {
        ///         var aes = new AesCryptoServiceProvider {BlockSize = 128, KeySize = 256, Key = key, IV = vector,};
        ///         CryptoUtility.Decrypt( inputStream, outputStream, aes.CreateDecryptor());
        ///     }
        /// }
        /// </code>
        /// </example>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <param name="cryptoTransform"></param>
        public static void Decrypt(Stream input, Stream output, ICryptoTransform cryptoTransform)
        {
            // Reading through the CryptoStream decrypts as the copy pulls bytes; padding is
            // checked and stripped when the input ends. Input and output are left open for the
            // caller.
            CryptoStream cryptoStreamDecrypt = new CryptoStream(input, cryptoTransform, CryptoStreamMode.Read);
            StreamUtility.CopyStream(cryptoStreamDecrypt, output);
        }
        /// <summary>
        /// Encrypts input to output given a cryptotransform.
        /// </summary>
        /// <example>
        /// <code>
        /// using (var inputStream = new FileStream("inputFilePath",FileMode.Open))
        /// {
        ///     using (var outputStream = new FileStream("outputFilePath",FileMode.Create))
        ///     {
        ///         var aes = new AesCryptoServiceProvider {BlockSize = 128, KeySize = 256, Key = key, IV = vector,};
        ///         CryptoUtility.Encrypt(inputStream, outputStream, aes.CreateEncryptor());
        ///     }
        /// }
        /// </code>
        /// </example>
        /// <remarks>
        /// CryptoStream.CanWrite { get; }
        /// true if the current stream supports writing; otherwise, false. In this implementation, CanWrite is false if the 
        /// CryptoStream was created with a ICryptoTransform and CryptoStreamMode.Read.
        /// </remarks>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <param name="cryptoTransform"></param>
        public static void Encrypt(Stream input, Stream output, ICryptoTransform cryptoTransform)
        {
            // The CryptoStream is not disposed here, so output stays open and owned by the caller.
            CryptoStream cryptoStreamEncrypt = new CryptoStream(output, cryptoTransform, CryptoStreamMode.Write);
			StreamUtility.CopyStream(input, cryptoStreamEncrypt);
            // Flush alone leaves the last partial block buffered. FlushFinalBlock pads and writes
            // it, and without it the ciphertext is short and cannot be decrypted.
            cryptoStreamEncrypt.FlushFinalBlock();
        }
        /// <summary>
        /// Encrypts a stream into a file given a cryptotransform.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="plainText"></param>
        /// <param name="cryptoTransform"></param>
        public static void Encrypt(string filePath, string plainText, ICryptoTransform cryptoTransform)
        {
            // Encoding.Unicode is UTF-16 with two bytes per character, so "abc" becomes 6 bytes.
            // This must match the UnicodeEncoding used by Decrypt(filePath, ...) or the text will
            // not round-trip.
            var plainTextInBytes = System.Text.Encoding.Unicode.GetBytes(plainText);

            // FileMode.Create overwrites an existing file at filePath.
            using (var plainFileStream = new FileStream(filePath, FileMode.Create))
            {
                using (var plainCryptoStream = new CryptoStream(plainFileStream, cryptoTransform, CryptoStreamMode.Write))
                {
                    // The whole text is written in one call before the final padded block is
                    // forced out below.
                    plainCryptoStream.Write(plainTextInBytes, 0, plainTextInBytes.Length);
                    plainCryptoStream.Flush();
                    plainCryptoStream.FlushFinalBlock(); //closes the cryptostream.
                }
            }
        }
        /// <summary>
        /// Decrypts a stream.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="cryptoTransform"></param>
        /// <returns></returns>
        public static String Decrypt(string filePath, ICryptoTransform cryptoTransform)
        {
            String decryptedValue;
            // FileMode.Open throws if the file does not exist.
            using (var cipherFileStream = new FileStream(filePath, FileMode.Open))
            {
                using (var cipherCryptoStream = new CryptoStream(cipherFileStream, cryptoTransform, CryptoStreamMode.Read))
                {
                    // The file must hold UTF-16 text encrypted by the matching Encrypt(filePath,
                    // ...) overload with the same key and IV.
                    using (var streamReader = new StreamReader(cipherCryptoStream, new UnicodeEncoding()))
                    {
                        decryptedValue = streamReader.ReadToEnd();
                    }
                }
            }
            return decryptedValue;
        }
        /// <summary>
        /// Decrypts a base 64 encrypted content to plain text using SymmetricAlgorithm.
        /// </summary>
        /// <param name="encryptedContent">A 64 base string.</param>
        /// <param name="symmetricAlgorithm"></param>
        /// <param name="originalEncoding"></param>
        /// <returns>plain text.</returns>
        /// <example>
        /// <code>
        /// using (var aes = new AesCryptoServiceProvider { BlockSize = 128, KeySize = 256, Key = key, IV = iv, })
        /// {
        ///     var actualPlainText = CryptoUtility.Decrypt(encryptedContent, aes, Encoding.ASCII);
        /// }
        /// </code>
        /// </example>
        public static String Decrypt(string encryptedContent, SymmetricAlgorithm symmetricAlgorithm, Encoding originalEncoding)
        {
            // Null or empty input yields null, not String.Empty. Callers must handle a null
            // result.
            if(string.IsNullOrEmpty(encryptedContent))
            {
                return null;
            }
            // Throws FormatException if encryptedContent is not valid Base64.
            var encryptContentMemoryStream = new MemoryStream(Convert.FromBase64String(encryptedContent));
            var decryptContentMemoryStream = new MemoryStream();
            // The copy runs inside the using block so that decryption finishes before the
            // decryptor is disposed.
            using (var decryptor = symmetricAlgorithm.CreateDecryptor())
            {
                CryptoStream cryptoStreamDecrypt = new CryptoStream(encryptContentMemoryStream, decryptor, CryptoStreamMode.Read);
            	StreamUtility.CopyStream(cryptoStreamDecrypt, decryptContentMemoryStream);
            }
            decryptContentMemoryStream.Position = 0;
            // GetBuffer returns the whole internal array, including unused capacity past the
            // decrypted length. Those zero bytes decode as '\0' characters.
            var decryptedContent = originalEncoding.GetString(decryptContentMemoryStream.GetBuffer());
            if(!String.IsNullOrEmpty(decryptedContent))
            { // Remove the null characters at the end of the buffer
                // Everything from the first '\0' on is dropped, so plain text that itself contains
                // a null character is cut at that point.
                int nullCharacterIndex = decryptedContent.IndexOf("\0", StringComparison.InvariantCulture);
                if(nullCharacterIndex == 0)
                    return String.Empty;
                if(nullCharacterIndex > 0)
                    return decryptedContent.Substring(0, nullCharacterIndex);
            }

            return decryptedContent;
        }
        /// <summary>
        /// Encrypts plain text with a symmetric algorithm into a base 64 string.
        /// </summary>
        /// <param name="plainTextContent"></param>
        /// <param name="symmetricAlgorithm"></param>
        /// <param name="originalEncoding"></param>
        /// <returns>An encrypted 64 base string.</returns>
        public static String Encrypt(string plainTextContent, SymmetricAlgorithm symmetricAlgorithm, Encoding originalEncoding)
        {
            // Null or empty input yields null. An empty string therefore never round-trips as an
            // empty string.
            if(string.IsNullOrEmpty(plainTextContent))
            {
                return null;
            }
            var plainTextContentMemoryStream = new MemoryStream(originalEncoding.GetBytes(plainTextContent));
            var encryptContentMemoryStream = new MemoryStream();
            using (var encryptor = symmetricAlgorithm.CreateEncryptor())
            {
                var cryptoStreamEncrypt = new CryptoStream(encryptContentMemoryStream, encryptor, CryptoStreamMode.Write);
                StreamUtility.CopyStream(plainTextContentMemoryStream, cryptoStreamEncrypt);
                cryptoStreamEncrypt.Flush();
                // FlushFinalBlock writes the padded last block. With AES and the default PKCS7
                // padding, 5 ASCII bytes become 16 bytes of ciphertext.
                cryptoStreamEncrypt.FlushFinalBlock();
            }
            encryptContentMemoryStream.Position = 0;
            // Only Length bytes are encoded, because GetBuffer may be longer than the written
            // data. For example, 16 bytes of ciphertext give a 24-character Base64 string.
            var length = (int) encryptContentMemoryStream.Length;
            return Convert.ToBase64String(encryptContentMemoryStream.GetBuffer(),0,length);
        }
        /// <summary>
        /// Computes the one way hash of the content.
        /// </summary>
        /// <remarks>
        /// http://security.stackexchange.com/questions/18124/how-do-you-generate-a-salt-for-hashing-passwords-in-an-asp-net-mvc-3-application
        /// </remarks>
        /// <example>
        /// <code>
        ///     string salt = "SALT_PLACEHOLDER";
        ///     SecureString secureString = CryptoUtility.ToSecureString("PASSWORD_PLACEHOLDER");
        ///     var hashValue = CryptoUtility.ComputeOneWayHash(secureString, salt);
        ///     // store hashValue in database
        /// </code>
        /// </example>
        /// <param name="plainTextContent"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        public static String ComputeOneWayHash(string plainTextContent, string salt)
        {
            // All convenience overloads hash with SHA1 and Encoding.Unicode. Changing either one
            // changes every hash already stored.
            SHA1Managed sHA1Managed = new SHA1Managed();
            return ComputeOneWayHash(plainTextContent, salt, sHA1Managed, Encoding.Unicode);
        }
        /// <summary>
        /// Computes the one way hash of the content.
        /// </summary>
        /// <param name="plainTextContent"></param>
        /// <param name="secureSalt"></param>
        /// <returns></returns>
        public static String ComputeOneWayHash(string plainTextContent, SecureString secureSalt)
        {
            SHA1Managed sHA1Managed = new SHA1Managed();
            string hashValue;
            // The plain salt text exists only while the builder is in scope, and the builder is
            // disposed right after hashing.
            using (SecureStringBuilder secureSaltStringBuilder = ToSecureStringBuilder(secureSalt))
            {
                hashValue = ComputeOneWayHash(plainTextContent, secureSaltStringBuilder.ToString(), sHA1Managed, Encoding.Unicode);
            }
            return hashValue;
        }
        /// <summary>
        /// Computes the one way hash of the content.
        /// </summary>
        /// <param name="securePlainTextContent"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        public static String ComputeOneWayHash(SecureString securePlainTextContent, String salt)
        {
            SHA1Managed sHA1Managed = new SHA1Managed();
            string hashValue;
            // The builder is disposed as soon as the hash has been computed.
            using (SecureStringBuilder plainTextSecureStringBuilder = ToSecureStringBuilder(securePlainTextContent))
            {
                hashValue = ComputeOneWayHash(plainTextSecureStringBuilder.ToString(), salt, sHA1Managed, Encoding.Unicode);
            }
            return hashValue;
        }
        /// <summary>
        /// Computes the one way hash of the content.
        /// </summary>
       /// <param name="securePlainTextContent"></param>
        /// <param name="secureSalt"></param>
        /// <returns></returns>
        public static String ComputeOneWayHash(SecureString securePlainTextContent, SecureString secureSalt)
        {
            SHA1Managed sHA1Managed = new SHA1Managed();
            string hashValue;
            // Both builders are disposed once the hash is computed, inner one first.
            using (SecureStringBuilder plainTextSecureStringBuilder = ToSecureStringBuilder(securePlainTextContent))
            {
                using (SecureStringBuilder secureSaltStringBuilder = ToSecureStringBuilder(secureSalt))
                {
                    hashValue = ComputeOneWayHash(plainTextSecureStringBuilder.ToString(),
                                                  secureSaltStringBuilder.ToString(), sHA1Managed,
                                                  Encoding.Unicode);
                }
            }
            return hashValue;
        }
        /// <summary>
        /// Computes the one way hash of a value.
        /// </summary>
        /// <param name="plainTextContent"></param>
        /// <param name="salt"></param>
        /// <param name="hashAlgorithm"></param>
        /// <param name="originalEncoding"></param>
        /// <returns></returns>
        public static string ComputeOneWayHash(string plainTextContent, string salt, HashAlgorithm hashAlgorithm, Encoding originalEncoding)
        {
            // Content and salt are both checked before any bytes are produced.
            Asserter.AssertIsNotNullOrEmptyString("plainTextContent", plainTextContent);
            Asserter.AssertIsNotNullOrEmptyString("salt", salt);

            byte[] unhashedBytes = originalEncoding.GetBytes(plainTextContent);
            byte[] saltBytes = originalEncoding.GetBytes(salt);

            // Content bytes come first and salt bytes follow. For example, "ab" and "xy" in
            // Unicode give 8 bytes: content at 0–3 and salt at 4–7. Reversing the order changes
            // every hash.
            var unhashedBytesWithSalt = new byte[unhashedBytes.Length + saltBytes.Length];
            Array.Copy(unhashedBytes, unhashedBytesWithSalt, unhashedBytes.Length);
            Array.Copy(saltBytes, 0, unhashedBytesWithSalt, unhashedBytes.Length, saltBytes.Length);
            byte[] hashedBytes = hashAlgorithm.ComputeHash(unhashedBytesWithSalt);
            // A SHA1 digest is 20 bytes, which encodes as 28 Base64 characters.
            return Convert.ToBase64String(hashedBytes, 0, hashedBytes.Length);
        }
        /// <summary>
        /// Converts input secure string to a string.
        /// </summary>
        /// <param name="secureString"></param>
        /// <returns></returns>
        public static String ToString(SecureString secureString)
        {
            // Starts at zero so the finally block can tell whether a BSTR was actually allocated.
            IntPtr bstrPtr = IntPtr.Zero;
            try
            {
                // A null secureString throws here and is rethrown wrapped in FENSALIXException.
                bstrPtr = Marshal.SecureStringToBSTR(secureString);
                return Marshal.PtrToStringBSTR(bstrPtr);
            }catch(Exception ex)
            {
                throw new FENSALIXException("Error decrypting a secure string.", ex);
            }
            finally
            {
                // The unmanaged copy is zeroed and freed even when the conversion fails. The
                // returned managed string is an ordinary string.
                if (bstrPtr != IntPtr.Zero)
                    Marshal.ZeroFreeBSTR(bstrPtr);
            }
        }
        /// <summary>
        /// Converts a string value to a secure string.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SecureString ToSecureString(String value)
        {
            try
            {
                SecureString secureString = new SecureString();
                // A null value throws at value.Length, and the error surfaces as
                // FENSALIXException. SecureString accepts at most 65536 characters.
                for (int i = 0; i < value.Length; i++)
                {
                    char aValue = value[i];
                    secureString.AppendChar(aValue);
                }
                // The caller owns the returned SecureString and is responsible for disposing it.
                return secureString;
            }catch(Exception ex)
            {
                throw new FENSALIXException("Error creating a secure string.", ex);
            }
        }
        /// <summary>
        /// Converts input secure string to a string builder.
        /// </summary>
        /// <param name="secureString"></param>
        /// <returns></returns>
        public static SecureStringBuilder ToSecureStringBuilder(SecureString secureString)
        {

            IntPtr valuePtr = IntPtr.Zero;
            try
            {
                // Capacity is preset to the secure length so that appending does not grow and
                // reallocate the builder's buffer.
                StringBuilder stringBuilder = new StringBuilder(secureString.Length);   
                valuePtr = Marshal.SecureStringToBSTR(secureString);
                stringBuilder.Append(Marshal.PtrToStringBSTR(valuePtr));
                return new SecureStringBuilder(stringBuilder);    
            }catch(Exception ex)
            {
                throw new FENSALIXException("Error decrypting a secure string.", ex);
            }
            finally
            {
                // The BSTR is zeroed and freed whether or not the builder was created.
                if (valuePtr != IntPtr.Zero)
                    Marshal.ZeroFreeBSTR(valuePtr);
            }
        }
    }
}
