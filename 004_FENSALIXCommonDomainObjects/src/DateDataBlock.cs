using System;
using System.IO;


namespace FENSALIX.Common.DomainObjects {

    /// <summary>
    /// A date field. DateValue is null when the field is blank, or when it can't be parsed and
    /// suppression is on.
    /// </summary>
    public class DateDataBlock : DataBlock {
        #region Inputs

        #region Constants, Static Variables and Instance Variables

        private DateTime? _dateValue = null;

        #endregion


        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DateDataBlock"/> class.
        /// </summary>
        /// <param name="inputStream"></param>
        /// <param name="fieldLength"></param>
        public DateDataBlock(Stream inputStream, int fieldLength, bool supressExceptionsForInvalidDates) : base(inputStream, FieldType.Floating, fieldLength) {
            try {
                if (this.StringValue != null & this.StringValue.Length > 0) {
                    // An 8-character value out of range gives null without an exception, and other
                    // lengths go through DateTime.TryParse. Only non-digits in an 8-character
                    // value throw.
                    _dateValue = EmsConverter.ToNullableDateTime(this.StringValue);
                }
            } catch (Exception e) {
                // A suppressed failure leaves DateValue null, so ToString writes an empty string.
                if (!supressExceptionsForInvalidDates) {
                    throw new Exception("Error parsing value, \"" + this.StringValue + "\", as Date Type.", e);
                }
            }
        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets the date like value converted to a date time
        /// </summary>
        public DateTime? DateValue {
            get { return _dateValue; }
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
            if (!_dateValue.HasValue) {
                return string.Empty;
            }
            // Output uses DateTime.ToString in the current culture, not the stored yyyyMMdd form.
            return _dateValue.Value.ToString();
        }


        #endregion
        #endregion
    }

}
