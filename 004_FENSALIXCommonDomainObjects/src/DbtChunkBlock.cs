using System;
using System.IO;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// This class translates a chunk of a dbt file into its own class
    /// </summary>
    public class DbtChunkBlock : ByteBlock {

        #region Constants, Static Variables and Instance Variables

        private int _blockIndex;
        private int _length;
        private string _value;
        /// <summary>
        /// 504 is one 512-byte block minus the 8-byte prefix read below.
        /// </summary>
        private int _maxDataLength = 504;
        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DbtChunkBlock"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="blockIndex">The index.</param>
        public DbtChunkBlock(Stream stream, int blockIndex) : base(stream, 512) {
            _blockIndex = blockIndex;
            // The length comes from bytes 4 to 7. DbtFile compares it with 8 + 504 to decide how
            // many following blocks belong to this memo.
            _length = ByteArrayUtility.ReadInt32(this.Data, 4, false);
            
            // The text starts after the 8-byte prefix and takes at most 504 bytes. DbtFile appends
            // any overflow blocks to Value.
            _value  = ByteArrayUtility.ReadString(this.Data, 8, _maxDataLength, true, false);
        }
        #endregion


        #region Properties

        /// <summary>
        /// Gets the index.
        /// </summary>
        public int BlockIndex {
            get { return _blockIndex; }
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
