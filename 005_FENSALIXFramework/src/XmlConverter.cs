/*
 * Turns nullable numbers and booleans into XML Schema text through XmlConvert, with null becoming
 * an empty string. It also reads a nullable boolean back, so an empty or blank text round-trips to
 * null.
 */
using System;
using System.Xml;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Converts values to and from their XML text; a null value is an empty text.
    /// </summary>
    public static class XmlConverter
    {
        public static string ToText(this decimal? value) => value.HasValue ? XmlConvert.ToString(value.Value) : string.Empty;
        public static string ToText(this int? value) => value.HasValue ? XmlConvert.ToString(value.Value) : string.Empty;
        public static string ToText(this long? value) => value.HasValue ? XmlConvert.ToString(value.Value) : string.Empty;
        public static string ToText(this short? value) => value.HasValue ? XmlConvert.ToString(value.Value) : string.Empty;
        public static string ToText(this double? value) => value.HasValue ? XmlConvert.ToString(value.Value) : string.Empty;
        /// <summary>
        /// XmlConvert writes a bool as lower-case "true" or "false".
        /// </summary>
        public static string ToText(this bool? value) => value.HasValue ? XmlConvert.ToString(value.Value) : string.Empty;

        /// <summary>
        /// Blank or whitespace-only text gives null instead of throwing. Any other text must be an
        /// XML boolean ("true", "false", "1" or "0"), or XmlConvert throws a FormatException.
        /// </summary>
        public static bool? XmlToNullableBoolean(string value) => string.IsNullOrWhiteSpace(value) ? (bool?)null : XmlConvert.ToBoolean(value);
    }
}
