using System;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// Need to create a strong connection string or database password from a string
/// that we can dynamically create if we need to do so in construction.
/// Use SHA1 to create a hash and then convert it to a hex string.
/// </summary>
internal static class VistaDBPasswordGenerator
{
    /// <summary>
    /// Deterministic: the same name always yields the same password, so changing the format here
    /// changes the password for existing databases.
    /// </summary>
    internal static string GetPassword(string databaseName)
    {
        var hashBytes = getHashAsBytes(databaseName);
        var hashString = new StringBuilder(255);
        foreach (var character in hashBytes)
        {
            // "{0:x}" does not zero-pad, so byte 0x0A becomes "a". The 20-byte SHA-1 result
            // therefore gives 20 to 40 hex characters.
            hashString.Append(String.Format("{0:x}", character));
        }
        return hashString.ToString();
    }

    /// <summary>
    /// Concatenates a salt and convert to uppercase, and then convert string in array of bytes.
    /// Finally gets the SHA1 hash of the result.
    /// </summary>
    /// <param name="clearText">string</param>
    /// <returns>SHA-1 hash as bytes</returns>
    private static byte[] getHashAsBytes(string clearText)
    {
        // ToUpper makes names that differ only by case give the same hash. A null name throws
        // before hashing.
        var preHash = Encoding.UTF8.GetBytes("SALT_PREFIX_PLACEHOLDER" + clearText.ToUpper() + "SALT_SUFFIX_PLACEHOLDER");
        var sha1 = new SHA1CryptoServiceProvider();
        return sha1.ComputeHash(preHash);
    }
}
