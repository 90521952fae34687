/*
 * Holds an N-type cell as a nullable decimal parsed from its text. Blank or unparsable text
 * becomes null, which reads as 0.
 */
using System.IO;


namespace FENSALIX.Common.DomainObjects {
    public class NumericDataBlock : DataBlock {
        #region Inputs

        #region Set byte

        #endregion

        #region Constants, Static Variables and Instance Variables

        private decimal? _numericValue = null;

        #endregion


        #region Constructors and Destructors

        public NumericDataBlock(Stream inputStream, int fieldLength) : base(inputStream, FieldType.Number, fieldLength) {
            decimal value;
            // TryParse uses the current culture and returns false for null, empty or malformed
            // text, leaving _numericValue null instead of throwing.
            if (decimal.TryParse(this.StringValue, out value)) {
                _numericValue = value;
            }
        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets the numeric value.
        /// </summary>
        /// <value>The numeric value.</value>
        public decimal NumericValue {
            get { return _numericValue ?? 0; }
        }


        #endregion
        #endregion


        #region Outputs
        #region Serialized values

        /// <summary>
        /// Converts bits to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // A null value compares unequal to 0, so both checks are needed. Example: "0.00" gives
            // "0", while "12.50" keeps its original text.
            if (_numericValue == 0 || !_numericValue.HasValue) {
                return "0";
            }
            return this.StringValue;
        }


        #endregion
        #endregion
    }

}
