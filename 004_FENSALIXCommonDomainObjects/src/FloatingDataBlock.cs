using System;
using System.IO;


namespace FENSALIX.Common.DomainObjects {

    /// <summary>
    /// A floating field parsed into a decimal.
    /// </summary>
    public class FloatingDataBlock : DataBlock {
        #region Inputs

        #region Constants, Static Variables and Instance Variables

        private bool _isInitialized;
        private decimal _floatingValue;

        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingDataBlock"/> class.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <param name="fieldLength">Length of the field.</param>
        public FloatingDataBlock(Stream inputStream, int fieldLength) : base(inputStream, FieldType.Floating, fieldLength) {
            try {
                if (this.StringValue != null & this.StringValue.Length > 0) {
                    // decimal.Parse uses the current culture. Unlike NumericDataBlock, text it
                    // can't parse is fatal here and is rethrown with the raw value.
                    _floatingValue = decimal.Parse(this.StringValue);
                    _isInitialized = true;
                }
            } catch (Exception e) {
                throw new Exception("Error parsing value, \"" + this.StringValue + "\", as Floating Type.", e);
            }
        }
        #endregion


        #region Properties

        /// <summary>
        /// Gets the numeric value.
        /// </summary>
        /// <value>The numeric value.</value>
        public decimal NumericValue {
            get { return _floatingValue; }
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
            // A blank field writes "0". Otherwise the raw field text is written, not a reformatted
            // decimal.
            if (_isInitialized) {
                return this.StringValue;
            }
            return "0";
        }


        #endregion
        #endregion
    }

}
