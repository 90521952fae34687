/*
 * Describes one column of a dBASE table and turns its bytes in a record into a .NET value. Header
 * builds each Column with its offset in the record. Type maps the native type byte to a CLR type.
 * Read uses the offset and the type to decode one field: Long and the date-time types are read as
 * binary, and every other type is read as text.
 */
using System;
using System.Globalization;
using System.Text;

namespace AlriVan.AutoTracker
{
    /// <summary>
    /// One column of a dBASE table and the reading of its value from a record.
    /// </summary>
    public class Column : IColumn
    {
        internal Column(string name, Byte nativeType, Byte size, Byte decimalCount, Int32 offset)
        {
            Name = name;
            NativeType = nativeType;
            Size = size;
            DecimalCount = decimalCount;
            // Offset is the position of the field's first byte within the whole record.
            Offset = offset;
        }

        public string Name { get; private set; }
        public Int32 Size { get; private set; }
        public Byte NativeType { get; private set; }
        public Byte DecimalCount { get; private set; }
        internal Int32 Offset { get; private set; }

        public Type Type
        {
            get
            {
                switch (NativeType)
                {
                    case NativeColumnType.Date:
                    case NativeColumnType.FoxProDateTime:
                    case NativeColumnType.TimeStamp: return typeof(DateTime);
                    case NativeColumnType.Float: return typeof(Decimal);
                    case NativeColumnType.Logical: return typeof(Boolean);
                    case NativeColumnType.Long: return typeof(Int32);
                    // Numeric maps to Int64 when it has no decimal places and to Decimal
                    // otherwise, so a field with DecimalCount 2 holding 12.50 is read as a
                    // Decimal.
                    case NativeColumnType.Numeric: return DecimalCount > 0 ? typeof(Decimal) : typeof(Int64);
                    default: return typeof(String);
                }
            }
        }

        /// <summary>
        /// The value of this column in a record, or DBNull when the field is blank.
        /// </summary>
        internal object Read(byte[] record, Encoding encoding)
        {
            switch (NativeType)
            {
                case NativeColumnType.Long:
                    return BitConverter.ToInt32(record, Offset);
                case NativeColumnType.FoxProDateTime:
                case NativeColumnType.TimeStamp:
                    // A binary date-time is two 32-bit ints. The first is a day number, where
                    // 1721426 maps to 1 January 0001 and 1721427 to 2 January. The second int is
                    // added as milliseconds. A day number of 0 gives DBNull.
                    var julianDay = BitConverter.ToInt32(record, Offset);
                    if (julianDay == 0) return DBNull.Value;
                    return new DateTime(1, 1, 1).AddDays(julianDay - 1721426).AddMilliseconds(BitConverter.ToInt32(record, Offset + 4));
            }

            // Text fields are trimmed of NULs and spaces. String columns return the text even when
            // it is empty, while the other types give DBNull for text that is blank or made only
            // of '?'.
            var text = encoding.GetString(record, Offset, Size).Trim('\0', ' ');
            if (Type == typeof(String)) return text;
            if (text.Length == 0 || text.Trim('?') == string.Empty) return DBNull.Value;

            switch (NativeType)
            {
                case NativeColumnType.Date:
                    return DateTime.ParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture);
                case NativeColumnType.Logical:
                    // A logical value is true only when its first character is T, t, Y or y; any
                    // other character, such as F or N, gives false.
                    return "TtYy".IndexOf(text[0]) >= 0;
                default:
                    // The remaining types are parsed with the invariant culture, so a malformed
                    // number throws FormatException instead of giving DBNull.
                    return Type == typeof(Int64)
                        ? (object)Int64.Parse(text, CultureInfo.InvariantCulture)
                        : Decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }
    }
}
