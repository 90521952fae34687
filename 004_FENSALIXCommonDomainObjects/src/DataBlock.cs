using System;
using System.IO;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// This is the base for one field value of a record. It is built from the stream at its current
    /// position with the field's length, and DataFile relies on that to walk a record field by
    /// field in descriptor order.
    /// </summary>
    public class DataBlock : ByteBlock {
        #region Inputs
        #region Set byte

        #endregion

        #region Constants, Static Variables and Instance Variables
        private byte _header;
        private string _stringValue;
        private FieldType _type;
        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataBlock"/> class.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <param name="type">The type.</param>
        /// <param name="fieldLength">Length of the field.</param>
        public DataBlock(Stream inputStream, FieldType type, int fieldLength) : base(inputStream, fieldLength) {
            // Header is the first byte of the field's data, so a field must be at least one byte
            // long.
            _header = Data[0];
            _type = type;

            // The text is decoded once and cached. StringValue and the default ToString return it,
            // and the subclasses parse from it.
            _stringValue = ByteArrayUtility.ReadString(Data, 0, Data.Length, true, true);
        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets the header.
        /// </summary>
        public byte Header {
            get { return _header; }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public FieldType Type {
            get { return _type; }
        }

        /// <summary>
        /// Gets the bytes converted to a string value.
        /// </summary>
        public string StringValue {
            get { return _stringValue; }
        }

        #endregion
        #endregion


        #region Outputs
        #region Serialized values

        /// <summary>
        /// Converts bytes to string.
        /// </summary>
        /// <returns></returns>
        public virtual new string ToString() {
            // Declared with new, this hides object.ToString. A call through DataBlock dispatches
            // to the subclass overrides, but a call through an object reference does not.
            return _stringValue;
        }


        #endregion
        #endregion
    }

}
