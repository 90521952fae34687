namespace FENSALIX.Framework.Persistence
{
    using System;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// XElement extension methods.
    /// </summary>
    public static class XElementExtensions
    {
        #region Non Nullable
        /// <summary>
        /// Get element as DateTime type using local time.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as DateTime type</returns>
        public static DateTime ElementAsDateTime(this XElement element, XName name)
        {
            // A missing element casts to null, which the converter cannot parse. Use the nullable
            // variant when the element is optional. Local mode converts a value carrying Z or an
            // offset into local time.
            return XmlConvert.ToDateTime((string)element.Element(name), XmlDateTimeSerializationMode.Local);
        }

        /// <summary>
        /// Get element as DateTime type with serialization mode.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <param name="serializationMode">Date serialization mode</param>
        /// <returns>Element as DateTime type</returns>
        public static DateTime ElementAsDateTime(this XElement element, XName name, XmlDateTimeSerializationMode serializationMode)
        {
            // The caller's mode decides the Kind and any conversion of the result: Local, Utc,
            // Unspecified or RoundtripKind.
            return XmlConvert.ToDateTime((string)element.Element(name), serializationMode);
        }

        /// <summary>
        /// Get element as Guid type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as Guid type</returns>
        public static Guid ElementAsGuid(this XElement element, XName name)
        {
            return XmlConvert.ToGuid((string)element.Element(name));
        }

        /// <summary>
        /// Get element as bool type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as bool type</returns>
        public static bool ElementAsBoolean(this XElement element, XName name)
        {
            // XmlConvert accepts only the xsd:boolean forms "true", "false", "1" and "0", after
            // trimming whitespace. "True" with a capital fails.
            return XmlConvert.ToBoolean((string)element.Element(name));
        }

        /// <summary>
        /// Get element as Int16 type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as Int16 type</returns>
        public static Int16 ElementAsInt16(this XElement element, XName name)
        {
            // Int16.Parse uses the current culture, not XmlConvert's invariant rules. A missing
            // element passes null and throws ArgumentNullException, and out-of-range text such as
            // "40000" throws OverflowException.
            return Int16.Parse((string)element.Element(name));
        }

        /// <summary>
        /// Get element as Int32 type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as Int32 type</returns>
        public static Int32 ElementAsInt32(this XElement element, XName name)
        {
            // Same rules as ElementAsInt16. Text outside the Int32 range throws OverflowException.
            return Int32.Parse((string)element.Element(name));
        }

        /// <summary>
        /// Get element as Int64 type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as Int64 type</returns>
        public static Int64 ElementAsInt64(this XElement element, XName name)
        {
            // Same rules as ElementAsInt16, with the Int64 range.
            return Int64.Parse((string)element.Element(name));
        }

        /// <summary>
        /// Get element as decimal type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as decimal type</returns>
        public static Decimal ElementAsDecimal(this XElement element, XName name)
        {
            // Decimal.Parse follows the current culture, so the same text can give another value
            // or a FormatException under a culture with different decimal and group separators.
            return Decimal.Parse((string)element.Element(name));
        }
        #endregion

        #region Nullable
        /// <summary>
        /// Get element as DateTime? type using local time.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as DateTime? type</returns>
        public static DateTime? ElementAsNullableDateTime(this XElement element, XName name)
        {
            // A missing element and an empty element both give null. Only non-empty text reaches
            // the converter, and bad text still throws.
            string elementAsString = (string)element.Element(name);
            if (string.IsNullOrEmpty(elementAsString))
            {
                return null;
            }

            return XmlConvert.ToDateTime(elementAsString, XmlDateTimeSerializationMode.Local);
        }

        /// <summary>
        /// Get element as DateTime? type with serialization mode.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as DateTime? type</returns>
        public static DateTime? ElementAsNullableDateTime(this XElement element, XName name, XmlDateTimeSerializationMode serializationMode)
        {
            string elementAsString = (string)element.Element(name);
            // Same null rule as above. The caller's mode controls the conversion.
            if (string.IsNullOrEmpty(elementAsString))
            {
                return null;
            }

            return XmlConvert.ToDateTime(elementAsString, serializationMode);
        }

        /// <summary>
        /// Get element as Guid? type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as Guid? type</returns>
        public static Guid? ElementAsNullableGuid(this XElement element, XName name)
        {
            string elementAsString = (string)element.Element(name);
            // Missing or empty gives null. Non-empty text that is not a Guid still throws
            // FormatException.
            if (string.IsNullOrEmpty(elementAsString))
            {
                return null;
            }

            return XmlConvert.ToGuid(elementAsString);
        }

        /// <summary>
        /// Get element as bool? type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as bool? type</returns>
        public static bool? ElementAsNullableBoolean(this XElement element, XName name)
        {
            return TextConverter.ToNullableBoolean((string)element.Element(name));
        }

        /// <summary>
        /// Get element as Int16? type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as Int16? type</returns>
        public static Int16? ElementAsNullableInt16(this XElement element, XName name)
        {
            return TextConverter.ToNullableInt16((string)element.Element(name));
        }

        /// <summary>
        /// Get element as Int32? type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as Int32? type</returns>
        public static Int32? ElementAsNullableInt32(this XElement element, XName name)
        {
            return TextConverter.ToNullableInt32((string)element.Element(name));
        }

        /// <summary>
        /// Get element as Int64? type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as Int64? type</returns>
        public static Int64? ElementAsNullableInt64(this XElement element, XName name)
        {
            return TextConverter.ToNullableInt64((string)element.Element(name));
        }

        /// <summary>
        /// Get element as decimal? type.
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">Item name</param>
        /// <returns>Element as decimal? type</returns>
        public static Decimal? ElementAsNullableDecimal(this XElement element, XName name)
        {
            return TextConverter.ToNullableDecimal((string)element.Element(name));
        }
        #endregion
    }
}
