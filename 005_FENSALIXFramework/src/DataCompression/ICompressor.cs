/*
 * Declares compressing a whole byte array or an offset-and-length slice, and decompressing from a
 * byte array or memory stream.
 */
using System.IO;

namespace FENSALIX.Framework.DataCompression
{
    internal interface ICompressor
    {
        #region Public Methods
        byte[] Compress(byte[] uncompressedData);
        byte[] Compress(byte[] uncompressedData, int offset, int length);
        byte[] Decompress(byte[] compressedData);
        byte[] Decompress(MemoryStream compressedMemoryStream);
        #endregion
    }
}
