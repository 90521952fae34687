using System;
using System.IO;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {

    /// <summary>
    /// This class translates every xbase field into its own object.
    /// </summary>
    public class FieldHeaderBlock : ByteBlock {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldHeaderBlock"/> class.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <param name="index">The index.</param>
        public FieldHeaderBlock(Stream inputStream, int index) : base(inputStream, 32) {
            // Each descriptor is 32 bytes: the name in bytes 0 to 9, the type letter at 11, the
            // length at 16 and the decimal count at 17.
            this.Index     = index;
            this.FieldName = ByteArrayUtility.ReadString(this.Data, 0, 10, true, true);
            // An unknown type letter throws, which aborts the whole table read.
            this.Type      = FieldTypeUtility.BytesToFieldType(this[11]);
            // A one-byte length caps a field at 255 bytes. DataFile reads exactly this many bytes
            // for the field in every row.
            this.Length    = this[16];
            this.DecimalCount = this[17];
        }
        #endregion


        #region Properties

        /// <summary>
        /// Gets the column index
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Gets the name of the field.
        /// </summary>
        public string FieldName { get; private set; }

        /// <summary>
        /// Gets the type of the field.
        /// </summary>
        public FieldType Type { get; private set; }

        /// <summary>
        /// Gets the length.
        /// </summary>
        public byte Length { get; private set; }

        /// <summary>
        /// Gets the decimal count.
        /// </summary>
        public byte DecimalCount { get; private set; }
        #endregion


        #region Outputs

        /// <summary>
        /// Convers this instance to a string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            return this.FieldName + " (" + Enum.GetName(typeof(FieldType), Type) + ", " + Length + ", " + DecimalCount + ")";
        }
        #endregion
    }
}
