/*
 * Holds one typed, fixed-width record field: a name, a field kind, a width, a count of decimal
 * places and a current value. Every assignment to Value goes through setValue. setValue rejects
 * values whose CLR type does not suit the kind, cuts over-long text, widens int to long and rounds
 * decimals. An over-wide number only raises a trace warning. GetData turns the stored value into a
 * text buffer padded to the width, and GetDescriptor builds a 32-byte header entry with the name,
 * a type character, a caller-supplied address, the width and the decimal count at fixed offsets.
 * The ToNullable methods cast the stored object directly, so each one works only for the CLR type
 * setValue stores for that kind.
 */
using System;
using System.Globalization;

using FENSALIX.Framework;
using FENSALIX.Framework.Tracing;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Represents a re-usable instance of a data field. This would be one where its value is amended prior to writing to memory or disk.
    /// </summary>
    public sealed class XBaseField
    {
        /// <summary>
        /// Unique identifier for this source in trace messages.
        /// </summary>
        private string TraceSourceName = "FENSALIX.Common.DomainObjects.XBase";

        /// <summary>
        /// Assigned only through the Name setter, so a name that fails the setter's check is never
        /// stored.
        /// </summary>
        private string _name;
        private readonly FieldType _type;
        private readonly int _length;
        private readonly int _fractionDigits;
        /// <summary>
        /// After setValue this is null, a string (Character, Memo), a DateTime (Date), a long
        /// (Number with no decimal places), a decimal (Number with decimal places) or a bool
        /// (Logical); GetData relies on these exact types when it casts.
        /// </summary>
        private object _value;


        /// <summary>
        /// No value is assigned here, so _value starts as null and GetData renders the empty form
        /// of each kind; the name goes through the validating setter, so a bad name fails
        /// construction.
        /// </summary>
        public XBaseField(string name, FieldType type, int length, int fractionDigits)
        {
            Name = name;
            _type = type;
            _length = length;
            _fractionDigits = fractionDigits;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            private set
            {
                // The bounds 1 and 10 match GetDescriptor, where descriptorSize is 10 and the type
                // byte sits at offset 11, so a name of up to 10 characters stays clear of it.
                Asserter.AssertIsValidString("Name", value, 1, 10, false);
                _name = value;
            }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>The type.</value>
        public FieldType Type
        { get { return _type; } }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <value>The length.</value>
        public int Length
        { get { return _length; } }

        /// <summary>
        /// Gets the fraction digits.
        /// </summary>
        /// <value>The fraction digits.</value>
        public int FractionDigits
        { get { return _fractionDigits; } }

        /// <summary>
        /// Gets or sets the field value.
        /// </summary>
        /// <value>The value.</value>
        public object Value
        {
            get { return _value; }
            // Routing through setValue keeps _value in the type that GetData and the ToNullable
            // casts expect.
            set
            { setValue(value); }
        }

        #region Format Logic

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // A null value gives an empty string rather than throwing.
            if (_value == null)
            { return string.Empty; }

            return _value.ToString();
        }

        /// <summary>
        /// Returns the current field value as a nullable System.DateTime.
        /// </summary>
        public DateTime? ToNullableDateTime()
        { return (DateTime?)_value; }

        /// <summary>
        /// Returns the current field value as a nullable System.Int64.
        /// </summary>
        public Int64? ToNullableInt64()
        { return (Int64?)_value; }

        /// <summary>
        /// Returns the current field value as a nullable System.Decimal.
        /// </summary>
        public decimal? ToNullableDecimal()
        { return (decimal?)_value; }

        /// <summary>
        /// Returns the current field value as a nullable System.Boolean.
        /// </summary>
        public bool? ToNullableBoolean()
        { return (bool?)_value; }

        #endregion

        #region Descriptor Stuff

        /// <summary>
        /// Gets the descriptor (32 byte array).
        /// </summary>
        /// <param name="memoryAddressOffset">The memory address offset.</param>
        public byte[] GetDescriptor(int memoryAddressOffset)
        {
            // The offsets below derive from descriptorSize: name from 0, type byte at 11, address
            // at 12 to 15, width at 16 and decimal count at 17; the bytes not written stay zero.
            const int descriptorLength = 32;
            const int descriptorSize = 10;

            byte[] descriptor = new byte[descriptorLength];

            // Add the name of the field.
            ByteArrayUtility.WriteString(descriptor, 0, _name.ToUpper());

            // Add the type of the field.
            descriptor[descriptorSize + 1] = (byte)FieldTypeUtility.FieldTypeToChar(_type);

            // Add the referenced address.
            const int addressOffset = descriptorSize + 2;
            // Four bytes are written here, which is why lengthOffset is addressOffset + 4 = 16.
            ByteArrayUtility.WriteInt32(descriptor, addressOffset, memoryAddressOffset, false);

            // Add the length of the field.
            const int lengthOffset = addressOffset + 4;
            // The byte casts keep only the low 8 bits, so a width of 300 is stored as 44.
            descriptor[lengthOffset] = (byte)_length;
            descriptor[lengthOffset + 1] = (byte)_fractionDigits;

            return descriptor;
        }

        /// <summary>
        /// Gets the data (no descriptor).
        /// </summary>
        public byte[] GetData()
        {
            // The buffer starts at the declared width, but the Number branches may swap in a
            // longer one, so the result can be longer than Length.
            byte[] data = new byte[_length];

            switch (_type)
            {
                case FieldType.Character:
                    {
                        // setValue guarantees a string or null here, and has already cut the
                        // string to _length.
                        string value = (string)_value;

                        int valueLength = 0;

                        if (value != null)
                        {
                            Asserter.Assert(valueLength <= _length, "string length exceeds maximum length for this field.");

                            valueLength = value.Length;
                            ByteArrayUtility.WriteString(data, 0, value);
                        }

                        // The tail is padded with spaces; width 5 and "ab" give "ab" followed by
                        // three spaces.
                        for (int index = valueLength; index < _length; index++)
                        { data[index] = (byte)(' '); }
                    }
                    break;
                case FieldType.Date:
                    // Null is eight spaces; otherwise the text comes from EmsConverter.ToString
                    // and is written from offset 0.
                    Asserter.Assert(_length == 8, "Date fields must have a length of 8");

                    if (_value == null)
                    { ByteArrayUtility.WriteString(data, 0, new string(' ', 8)); }
                    else
                    {
                        DateTime? dateTime = (DateTime?)_value;
                        string dateString = EmsConverter.ToString(dateTime);

                        ByteArrayUtility.WriteString(data, 0, dateString);
                    }
                    break;
                case FieldType.Logical:
                    // One byte: a space for null, otherwise 'T' or 'F'.
                    Asserter.Assert(_length == 1, "Logical fields must have a length of 1");

                    if (_value == null)
                    { data[0] = (byte)' '; }
                    else
                    {
                        bool value = (bool)_value;
                        data[0] = (byte)(value ? 'T' : 'F');
                    }
                    break;
                case FieldType.Memo:
                    // A non-null memo value is right-aligned with leading spaces; "42" in width 10
                    // becomes eight spaces followed by "42".
                    Asserter.Assert(_length == 10, "Memo fields must have a length of 10");

                    if (_value == null)
                    { ByteArrayUtility.WriteString(data, 0, new string(' ', _length)); }
                    else
                    {
                        string value = (string)_value;
                        string valueString = value.PadLeft(_length, ' ');
                        ByteArrayUtility.WriteString(data, 0, valueString);
                    }
                    break;
                case FieldType.Number:
                    // A null number becomes a run of '0' characters of the full width, not blanks.
                    if (_value == null)
                    { ByteArrayUtility.WriteString(data, 0, new string('0', _length)); }
                    else if (_fractionDigits == 0)
                    {
                        long value = (long)_value;

                        // Right-aligns the digits; width 6 and -42 give "   -42". A value wider
                        // than the field is left unpadded, and the buffer is then grown to fit it.
                        string valueString = value.ToString().PadLeft(_length, ' ');

                        // lengthen the array if needed
                        if (data.Length < valueString.Length)
                        { data = new byte[valueString.Length]; }

                        ByteArrayUtility.WriteString(data, 0, valueString);
                    }
                    else
                    {
                        // Invariant culture keeps the separator as "." whatever the thread culture
                        // is.
                        decimal value = (decimal)_value;
                        string valueString = value.ToString(CultureInfo.InvariantCulture);

                        int wholeDigitCount;
                        int fractionCount;
                        getDecimalDigitCount(value, out wholeDigitCount, out fractionCount);

                        // Zeros are added only when the text already has a fraction part. With 3
                        // places, 1.5 becomes "1.500" and then "   1.500" in width 8. A value
                        // whose text has no point, such as 7, gets no zeros.
                        if (fractionCount > 0)
                        {
                            for (int index = 0; index < _fractionDigits - fractionCount; index++)
                            { valueString += "0"; }
                        }

                        valueString = valueString.PadLeft(_length, ' ');

                        // lengthen the array if needed
                        if (data.Length < valueString.Length)
                        { data = new byte[valueString.Length]; }

                        ByteArrayUtility.WriteString(data, 0, valueString);
                    }
                    break;
                default:
                    // A FieldType with no branch here cannot be rendered.
                    throw new FENSALIXException("Unhandled FieldType.");
            }

            return data;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value">The value.</param>
        private void setValue(object value)
        {
            // valueType stays null for a null value, and every branch tests value for null first,
            // so null is accepted for every kind and stored as is.
            Type valueType = null;
            if (value != null)
            { valueType = value.GetType(); }

            switch (_type)
            {
                case FieldType.Character:
                    if (value != null)
                    {
                        if (valueType != typeof(string))
                        { throw new FENSALIXException(string.Format("Cannot assign a {0} value <{1}> to a FieldType.Character parameter.", valueType.Name, value)); }
                        else
                        {
                            string valueString = (string)value;

                            // Over-long text is cut rather than rejected; width 3 and "abcdef"
                            // store "abc".
                            if (valueString.Length > _length)
                            { value = valueString.Substring(0, _length); }
                        }
                    }

                    break;
                case FieldType.Date:
                    // The type test is exact equality, so only a DateTime passes; a string holding
                    // a date throws.
                    if (value != null && valueType != typeof(DateTime))
                    { throw new FENSALIXException(string.Format("Cannot assign a {0} value <{1}> to a FieldType.Date parameter", valueType.Name, value)); }
                    break;
                case FieldType.Number:
                    if (_fractionDigits == 0)
                    {
                        if (value != null)
                        {
                            // Only int and long pass; short, byte and decimal throw even though
                            // they could be converted.
                            if (valueType != typeof(int) && valueType != typeof(long))
                            { throw new FENSALIXException(string.Format("Cannot assign a {0} value <{1}> to this FieldType.Number parameter. Must be an integer or long.", valueType.Name, value)); }
                            else
                            {
                                // Validate value
                                long valueLong = Convert.ToInt64(value);

                                // The digit count of a negative value includes the minus sign:
                                // -123 counts 4, so it warns when _length is 4 or less.
                                if (valueLong >= 0)
                                {
                                    // This only traces a warning; the oversized value is still
                                    // stored, and GetData widens its buffer for it.
                                    if (getLongDigitCount(valueLong) > _length)
                                    { Tracer.RaiseWarning(TraceSourceName, string.Format("The value of this FieldType.Number parameter cannot exceed {0} digit(s) in length. Value is <{1}>. ", _length, value)); }
                                }
                                else
                                {
                                    if (getLongDigitCount(valueLong) > _length - 1)
                                    { Tracer.RaiseWarning(TraceSourceName, string.Format("The value of this FieldType.Number parameter cannot exceed {0} digit(s) in length for negative values. . Value is <{1}>.", _length - 1, value)); }
                                }

                                // Storing the widened long matters because GetData unboxes with
                                // (long), and unboxing a boxed int as long throws
                                // InvalidCastException.
                                value = valueLong;
                            }
                        }
                    }
                    else
                    {
                        if (value != null)
                        {
                            // Only decimal passes here; a double or an int throws, even for a
                            // whole number.
                            if (valueType != typeof(decimal))
                            { throw new FENSALIXException(string.Format("Cannot assign a {0} value <{1}> to this FieldType.Number parameter. Must be a decimal", valueType.Name, value)); }
                            else
                            {
                                // Validate value
                                decimal valueDecimal = (decimal)value;
                                int wholeDigitCount;
                                int fractionDigitCount;
                                getDecimalDigitCount(valueDecimal, out wholeDigitCount, out fractionDigitCount);

                                // Excess fraction digits only warn, because the rounding below
                                // brings them down to _fractionDigits.
                                if (fractionDigitCount > _fractionDigits)
                                { Tracer.RaiseWarning(TraceSourceName, string.Format("The number of digits after the decimal point for this FieldType.Number parameter cannot exceed {0} digit(s) in length.. Value is <{1}>.", _fractionDigits, value)); }

                                if (valueDecimal >= 0)
                                {
                                    // One position is kept for the point, and for negatives one
                                    // more for the sign. With width 8 and 2 places, a value may
                                    // have up to 5 whole digits if non-negative and 4 if negative.
                                    if (wholeDigitCount > _length - _fractionDigits - 1)
                                    { Tracer.RaiseWarning(TraceSourceName, string.Format("The number of digits before the decimal point for this FieldType.Number parameter cannot exceed {0} digit(s) in length. Value is <{1}>.", _length - _fractionDigits, value)); }
                                }
                                else
                                {
                                    if (wholeDigitCount > _length - _fractionDigits - 2)
                                    { Tracer.RaiseWarning(TraceSourceName, string.Format("The number of digits before the decimal point for this FieldType.Number parameter cannot exceed {0} digit(s) in length for negative values. . Value is <{1}>.", _length - _fractionDigits - 1, value)); }
                                }

                                // decimal.Round rounds midpoints to even by default, so 2.345 at 2
                                // places is stored as 2.34.
                                value = decimal.Round(valueDecimal, _fractionDigits);
                            }
                        }
                    }

                    break;
                case FieldType.Memo:
                    if (value != null && valueType != typeof(string))
                    { throw new FENSALIXException(string.Format("Cannot assign a {0} value <{1}> to a FieldType.Memo parameter.", valueType.Name, value)); }
                    break;
                case FieldType.Logical:
                    if (value != null)
                    {
                        if (valueType == typeof(bool))
                        { value = (bool)value; }
                        else
                        { throw new FENSALIXException(string.Format("Cannot assign a {0} value <{1}> to a FieldType.Logical parameter", valueType.Name, value)); }
                    }
                    break;
                // Kinds with no branch are stored with no check.
                default:
                    break;
            }

            _value = value;
        }

        /// <summary>
        /// Gets the length of the long digit count.
        /// </summary>
        /// <param name="value">The value.</param>
        private static int getLongDigitCount(long value)
        {
            // The "d" format adds a minus sign for negatives, so -45 counts 3.
            string valueString = value.ToString("d");

            return valueString.Length;
        }

        /// <summary>
        /// Gets the counts of the numeric value, broken into the digit count before
        /// the decimal and the count after.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <param name="wholeDigitCount">The whole digit count.</param>
        /// <param name="fractionDigitCount">The fraction digit count.</param>
        private static void getDecimalDigitCount(decimal number, out int wholeDigitCount, out int fractionDigitCount)
        {
            // Works from the invariant text form, so the point is always "." and decimal trailing
            // zeros are counted.
            string value = number.ToString(CultureInfo.InvariantCulture);

            // The index of the point equals the count of characters before it, sign included;
            // "-12.340" gives 3, then 3 fraction digits and 2 whole digits.
            wholeDigitCount = value.IndexOf(".");

            if (wholeDigitCount < 0)
            {
                fractionDigitCount = 0;

                // With no point the whole text is digits, apart from a leading sign; 1234 gives 4
                // and -1234 gives 5 - 1 = 4.
                if (number >= 0)
                { wholeDigitCount = value.Length; }
                else
                { wholeDigitCount = value.Length - 1; }
            }
            else
            {
                fractionDigitCount = value.Length - 1 - wholeDigitCount;

                if (number < 0)
                { wholeDigitCount = wholeDigitCount - 1; }
            }
        }

        #endregion
    }
}
