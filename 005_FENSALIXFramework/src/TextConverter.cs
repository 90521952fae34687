using System;
using System.Globalization;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Converts plain text (as written by ToString) to values; null or blank text gives null.
    /// </summary>
    public static class TextConverter
    {
        public static bool ToBoolean(string value) => bool.Parse(value.Trim());
        public static bool? ToNullableBoolean(string value) => string.IsNullOrWhiteSpace(value) ? (bool?)null : ToBoolean(value);
        public static short? ToNullableInt16(string value) => string.IsNullOrWhiteSpace(value) ? (short?)null : short.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        public static int? ToNullableInt32(this string value) => string.IsNullOrWhiteSpace(value) ? (int?)null : int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        public static long? ToNullableInt64(string value) => string.IsNullOrWhiteSpace(value) ? (long?)null : long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        public static decimal? ToNullableDecimal(string value) => string.IsNullOrWhiteSpace(value) ? (decimal?)null : decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture);
    }
}
