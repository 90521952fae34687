using System;
using System.IO;


namespace FENSALIX.Common.DomainObjects {

    public class LogicalDataBlock : DataBlock
    {
        #region Inputs

        #region Constants, Static Variables and Instance Variables

        /// <summary>
        /// Starts as false, so a blank or unrecognised value such as "?" also reads as false.
        /// </summary>
        private bool? _logicalValue = false;

        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicalDataBlock"/> class.
        /// </summary>
        /// <param name="inputStream">The input stream.</param>
        /// <param name="fieldLength">Length of the field.</param>
        public LogicalDataBlock(Stream inputStream, int fieldLength) : base(inputStream, FieldType.Logical, fieldLength)  {
            if (this.StringValue != null && this.StringValue.Length > 0) {
                // The whole string is compared, so only exactly T, Y, F or N in either case is
                // recognised.
                string value = this.StringValue.ToUpper();
                switch (value) {
                    case "T":
                    case "Y":
                        _logicalValue = true;
                        break;
                    case "F":
                    case "N":
                        _logicalValue = false;
                        break;
                }
            }
        }


        #endregion


        #region Properties

        /// <summary>
        /// Gets the logical value, T/F, Y/N converted to bool?.
        /// </summary>
        public bool LogicalValue {
            get { return _logicalValue ?? false; }
        }

        /// <summary>
        /// Converts bits to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // The value is never null here, so output is always "True" or "False", not the xBase
            // letters.
            if (!_logicalValue.HasValue) {
                return false.ToString();
            }
            return _logicalValue.Value.ToString();
        }

        #endregion
        #endregion


        #region Outputs
        #region Serialized values

        
        #endregion
        #endregion
    }

}
