using System;
using System.IO;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// This class translates a chunk of a dbt file into its own class
    /// </summary>
    public class FptChunkBlock : ByteBlock {

        #region Constants, Static Variables and Instance Variables

        private int _blockSize;
        private int _blockIndex;
        private RecordType _recordType;
        private int _length;
        private string _value;
        private int _maxDataLength;

        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FptChunkBlock"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public FptChunkBlock(Stream stream, int blockSize, int blockIndex) : base(stream, blockSize) {
            // One full block of blockSize bytes is read.
            _blockSize = blockSize;
            _blockIndex = blockIndex;
            
            // Block 1 is always treated as a memo record. Its length is read with the false flag
            // first and re-read with the true flag when it falls outside 0 to 200000.
            if (_blockIndex == 1) {
                _recordType = RecordType.Memo;
                _length = ByteArrayUtility.ReadInt32(this.Data, 4, false);

                if (_length < 0 || _length > 200000) {
                    _length = ByteArrayUtility.ReadInt32(this.Data, 4, true);
                }
            } else {
                // Other blocks take their record type from bytes 0 to 3 and their length from
                // bytes 4 to 7.
                _recordType = (RecordType)ByteArrayUtility.ReadInt32(this.Data, 0, true);
                _length = ByteArrayUtility.ReadInt32(this.Data, 4, true);
            }

            // Example: a blockSize of 64 leaves 56 bytes of text in this block.
            _maxDataLength = blockSize - 8;
            _value = ByteArrayUtility.ReadString(this.Data, 8, _maxDataLength, true, false);
        }

        #endregion


        #region Properties

        public int BlockSize {
            get { return _blockSize; }
        }
        /// <summary>
        /// Gets the index.
        /// </summary>
        public int BlockIndex {
            get { return _blockIndex; }
        }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        public RecordType RecordType {
            get { return _recordType; }
        }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        public int Length {
            get { return _length; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public int MaxDataLength { get { return _maxDataLength; } }
        #endregion


        #region Outputs
        /// <summary>
        /// Converts this instance to a string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Trailing pad characters are trimmed only here, after the overflow text has been
            // appended.
            return _value.TrimEnd(ByteBlock.TRIM_CHARS);
        }
        #endregion
    }
}
