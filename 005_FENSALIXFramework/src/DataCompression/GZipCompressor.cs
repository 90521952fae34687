/*
 * Implements ICompressor with GZipStream, turning byte arrays into gzip data in memory and back.
 */
using System.IO;
using System.IO.Compression;

namespace FENSALIX.Framework.DataCompression
{
	/// <summary>
	/// Uses GZipStream to compress and decompress
	/// </summary>
	internal sealed class GZipCompressor : ICompressor
	{
		#region Constants
		/// <summary>
		/// Buffer size for each Read in Decompress; larger outputs simply take more loop passes.
		/// </summary>
		private const int READ_BLOCK_SIZE = 65536;
		#endregion

		#region ICompressor Members

		public byte[] Compress(byte[] uncompressedData)
		{
			using (MemoryStream compressedStream = new MemoryStream())
			{
				// leaveOpen is true so disposing the GZipStream flushes the remaining compressed
				// data and trailer while compressedStream stays usable; ToArray must run after
				// this inner using ends, or the result would be incomplete.
				using (GZipStream stream = new GZipStream(compressedStream, CompressionMode.Compress, true))
				{
					stream.Write(uncompressedData, 0, uncompressedData.Length);
				}
				return compressedStream.ToArray();
			}
		}

		/// <summary>
		/// Same as the overload above, but compresses only the length bytes starting at offset.
		/// </summary>
		public byte[] Compress(byte[] uncompressedData, int offset, int length)
		{
			using (MemoryStream compressedStream = new MemoryStream())
			{
				using (GZipStream stream = new GZipStream(compressedStream, CompressionMode.Compress, true))
				{
					stream.Write(uncompressedData, offset, length);
				}
				return compressedStream.ToArray();
			}
		}

		public byte[] Decompress(byte[] compressedData)
		{
			using (MemoryStream compressedMemoryStream = new MemoryStream(compressedData))
			{
				return Decompress(compressedMemoryStream);
			}
		}

		/// <summary>
		/// Decompresses from the stream's current position; leaveOpen is true so the caller's
		/// stream is not disposed by the GZipStream, and the loop appends each chunk until Read
		/// returns 0.
		/// </summary>
		public byte[] Decompress(MemoryStream compressedMemoryStream)
		{
			using (MemoryStream uncompressedMemoryStream = new MemoryStream())
			using (GZipStream zipStream = new GZipStream(compressedMemoryStream, CompressionMode.Decompress, true))
			{
				byte[] uncompressedBytes = new byte[READ_BLOCK_SIZE];

				while (true)
				{
					int readCount = zipStream.Read(uncompressedBytes, 0, READ_BLOCK_SIZE);

					if (readCount <= 0)
						break;
					else
						uncompressedMemoryStream.Write(uncompressedBytes, 0, readCount);
				}
				return uncompressedMemoryStream.ToArray();
			}
		}
		#endregion
	}
}
