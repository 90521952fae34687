using System.IO;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// Represents the header block to a memo fpt file.
    /// </summary>
    public class FptHeaderBlock : ByteBlock {

        #region Constants, Static Variables, and Instance Variables
        private int _nextAvailableBlock;
        private short _blockSize;
        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FptHeaderBlock"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public FptHeaderBlock(Stream stream) : base(stream, 8) {
            // The next free block comes from bytes 0 to 3 and the block size from bytes 6 and 7,
            // both read with the true flag.
            _nextAvailableBlock = ByteArrayUtility.ReadInt32(this.Data, 0, true);
            _blockSize          = ByteArrayUtility.ReadInt16(this.Data, 6, true);

            // When data blocks exist, 504 more bytes are skipped so the header spans 512 bytes. A
            // short read throws EndOfStreamException.
            if (_nextAvailableBlock > 1) {
                int bytesToRead = 504;
                byte[] data = new byte[bytesToRead];
                
                int bytesRead = stream.Read(data, 0, bytesToRead);

                if (bytesRead != bytesToRead)
                {
                    throw new EndOfStreamException();
                }
            }
        }
        #endregion


        #region Properties

        /// <summary>
        /// Gets the start block where a new data chunk will be written.
        /// </summary>
        public int NextAvailableBlock
        {
            get { return _nextAvailableBlock;}
        }

        /// <summary>
        /// Gets the start block where a new data chunk will be written.
        /// </summary>
        public short BlockSize
        {
            get { return _blockSize; }
        }


        #endregion
    }
}
