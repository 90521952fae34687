/*
 * Converts between xBase text fields and nullable .NET values. Empty or null input gives null. The
 * parsers either return null or throw on unusable text, depending on the method.
 */
using System;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects {
    
    public static class EmsConverter {
        #region Inputs

        #region Set byte

        #endregion

        #region Constants, Static Variables and Instance Variables
        #endregion
        #endregion


        #region Outputs
        #region Serialized values
        #endregion
        #endregion


        #region C:v3 to Value Types

        public static string ToString(DateTime? value) {
            if (!value.HasValue) {
                return string.Empty;
            }
            // Dates are written as eight digits, year then month then day, the same layout
            // ToNullableDateTime parses back.
            return value.Value.ToString("yyyyMMdd");
        }

        public static string ToString(bool? value) {
            if (!value.HasValue) {
                return string.Empty;
            }
            return value == false ? "F" : "T";
        }


        public static DateTime? ToNullableDateTime(string value) {
            if (String.IsNullOrEmpty(value)) {
                return null;
            }
            // Eight-character values are parsed positionally; int.Parse throws on non-digit
            // characters, e.g. eight spaces.
            if (value.Length == 8)
            {
                var year = int.Parse(value.Substring(0, 4));
                var month = int.Parse(value.Substring(4, 2));
                var day = int.Parse(value.Substring(6, 2));

                if (month < 1 || month > 12 || day < 1 || day > 31)
                {
                    return null;
                }

                // Out-of-range parts return null instead of throwing; for example, day 31 with
                // month 04 fails DaysInMonth, and a year before 1753 is rejected.
                if (year < 1753 || year > 9999 || day > DateTime.DaysInMonth(year, month))
                {
                    return null;
                }

                return new DateTime(year, month, day);
            }
            else
            {
                DateTime dt;
                // Other lengths fall back to DateTime.TryParse with the current culture; anything
                // it rejects gives null.
                if (DateTime.TryParse(value, out dt))
                {
                    return dt;
                }
                return null;
            }
        }

        public static decimal? ToNullableDecimal(string value) {
            if (String.IsNullOrEmpty(value)) {
                return null;
            }
            // Unlike the date parser, decimal.Parse and long.Parse throw on malformed or
            // overflowing text.
            return decimal.Parse(value);
        }


        public static long? ToNullableInt64(string value) {
            if (String.IsNullOrEmpty(value)) {
                return null;
            }
            return long.Parse(value);
        }


        public static bool? ToNullableBoolean(string value) {
            if (String.IsNullOrEmpty(value)) {
                return null;
            }
            // Only the first character counts and case is ignored, so "yes" becomes "Y" and
            // returns true.
            if (value.Length > 1) {
                value = value.Substring(0, 1);
            }

            switch (value.ToUpper()) {
                case " ":
                case "?":
                    return null;
                case "T":
                case "Y":
                    return true;
                case "F":
                case "N":
                    return false;
                default:
                    // Any character outside space, ?, T, Y, F and N throws.
                    throw new FENSALIXException("Unknown Nullable<bool> type");
            }
        }


        #endregion
    }

}
