using System.IO;


namespace FENSALIX.Common.DomainObjects {

    /// <summary>
    /// Memo (Binary Memo) contains the string value
    /// memo (Dbase III Memo) contains the BlockIndex of the DbtFile
    /// </summary>
    public class MemoDataBlock : DataBlock {
        #region Inputs

        #region Constants, Static Variables and Instance Variables

        private int _blockIndex;
        private string _memoValue;

        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoDataBlock"/> class.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <param name="fieldLength">Length of the field.</param>
        public MemoDataBlock(Stream inputStream, int fieldLength) : base(inputStream, FieldType.Memo, fieldLength) {
            // The field text is the decimal number of the memo's first block. Non-numeric text
            // throws, and DataFile wraps that with the field name.
            if (this.StringValue != null && this.StringValue.Length > 0) {
                _blockIndex = int.Parse(this.StringValue);
            } else {
                // -1 marks a field with no memo. DataFile skips pointers of 0 or less.
                _blockIndex = -1;
            }
        }
        #endregion


        #region Properties
        /// <summary>
        /// Gets the 512 byte block number in the DBT file where the actual memo data is held.
        /// </summary>
        public int BlockIndex { get { return _blockIndex; } }

        /// <summary>
        /// Gets or sets the memo value.
        /// </summary>
        public string MemoValue {
            get { return _memoValue; }
            set { _memoValue = value; }
        }
        #endregion
        #endregion


        #region Outputs
        #region Serialized values

        /// <summary>
        /// Converts bytes to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // This is null until DataFile fills it from a memo file, so XML carries the memo text
            // and not the pointer.
            return _memoValue;
        }


        #endregion
        #endregion
    }

}
