/*
 * Reads a dbt memo header: the next-available-block and block-size integers from the first 8
 * bytes, then skips the rest of the header block so the stream sits at block 1.
 */
using System;
using System.IO;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// Represents the header block to a DBaseIII+ memo file.
    /// </summary>
    public class DbtHeaderBlock : ByteBlock {

        #region Constants, Static Variables, and Instance Variables
        private const int INITIAL_BYTES_TO_READ = 8;
        private const int DEFAULT_BLOCK_SIZE = 512;

        private int _nextAvailableBlock;
        private int _blockSize;
        #endregion


        #region Constructors and Destructors
        public DbtHeaderBlock(Stream stream) : base(stream, 8) {
            _nextAvailableBlock = ByteArrayUtility.ReadInt32(this.Data, 0, false);
            _blockSize = ByteArrayUtility.ReadInt32(this.Data, 4, false);

            // A stored block size of 0 falls back to 512.
            if (_blockSize == 0) {
                _blockSize = DEFAULT_BLOCK_SIZE;
            }

            int bytesToRead = _blockSize - 8;

            // The discard buffer is clamped to 0..512 bytes; larger headers are skipped in pieces,
            // e.g. a block size of 1024 gives 1016 bytes, read as 512 then 504.
            byte[] data = new byte[Math.Min(Math.Max(bytesToRead, 0), DEFAULT_BLOCK_SIZE)];

            int bytesRead = 0;
            while (bytesRead < bytesToRead) {
                int read = stream.Read(data, 0, Math.Min(data.Length, bytesToRead - bytesRead));
                if (read <= 0) {
                    break;
                }
                bytesRead += read;
            }

            // On a short stream, or a block size under 8 (bytesToRead negative while bytesRead
            // stays 0), NextAvailableBlock is forced to 1.
            if (bytesRead != bytesToRead)
            {
                _nextAvailableBlock = 1;
            }
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gets the start block where a new data chunk will be written.
        /// </summary>
        public int NextAvailableBlock {
            get { return _nextAvailableBlock; }
        }

        public int BlockSize {
            get { return _blockSize; }
        }
        #endregion
    }
}
