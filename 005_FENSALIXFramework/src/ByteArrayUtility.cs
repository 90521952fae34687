using System;
using System.Text;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Handles certain operations on byte arrays, like reading and writing integers, and reading strings.
    /// </summary>
    public static class ByteArrayUtility
    {
        private static readonly char[] _trimChars = new[] { '\0', ' ', '\r', '\n' };

        public static void WriteInt16(byte[] bytes, int offset, Int16 value, bool isBigEndian)
        {
            writeNumber(bytes, offset, value, 2, isBigEndian);
        }

        public static void WriteInt32(byte[] bytes, int offset, Int32 value, bool isBigEndian)
        {
            writeNumber(bytes, offset, value, 4, isBigEndian);
        }

        /// <summary>
        /// Writes an ASCII string to the bytes array at the specified offset.  If the length of the string is
        /// greater than the number of bytes, a System.InvalidOperationException is thrown.
        /// </summary>
        /// <param name="bytes">Bytes array that contains the string.</param>
        /// <param name="offset">Offset to start writing the string.</param>
        /// <param name="value">The string to write.</param>
        public static void WriteString(byte[] bytes, int offset, String value)
        {
            // The check counts characters. ASCII encoding turns each char into one byte, with
            // non-ASCII chars replaced, so the counts agree.
            if (bytes.Length < offset + value.Length) throw new InvalidOperationException();
            var asciis = Encoding.ASCII.GetBytes(value);
            for (int i = 0; i < asciis.Length; ++i)
            {
                bytes[offset + i] = asciis[i];
            }
        }

        public static Int16 ReadInt16(byte[] bytes, int offset, bool isBigEndian)
        {
            return (Int16)readNumber(bytes, offset, 2, isBigEndian);
        }

        public static Int32 ReadInt32(byte[] bytes, int offset, bool isBigEndian)
        {
            return (Int32)readNumber(bytes, offset, 4, isBigEndian);
        }

        /// <summary>
        /// Reads a string from a byte array; removes invalid trailing characters after reading it.
        /// </summary>
        /// <param name="bytes">Bytes array to read string from.</param>
        /// <param name="offset">Offset to read the string beginning.</param>
        /// <param name="length">The length to read the string.</param>
        /// <param name="trimStart">True if the leading spaces and invalid characters should be removed.</param>
        /// <param name="trimEnd">True if the trailing spaces and invalid characters should be removed.</param>
        /// <returns>String that was read.</returns>
        public static string ReadString(byte[] bytes, int offset, int length, bool trimStart, bool trimEnd)
        {
            // ASCII decoding maps bytes above 0x7F to '?'.
            var result = new String(Encoding.ASCII.GetChars(bytes, offset, length));

            if (trimStart && trimEnd)
            {
                // Trims NUL, space, CR and LF, which are the usual padding in fixed-width fields.
                result = result.Trim(_trimChars);
            }
            else if (trimStart)
            {
                result = result.TrimStart(_trimChars);
            }
            else if (trimEnd)
            {
                result = result.TrimEnd(_trimChars);
            }

            return result;
        }

        private static void writeNumber(byte[] bytes, int offset, long value, int size, bool isBigEndian)
        {
            Asserter.AssertIsNotNull("bytes", bytes);
            if (bytes.Length < offset + size) throw new InvalidOperationException();

            if (isBigEndian)
            {
                // Big endian puts the lowest byte last. For example, Int32 0x01020304 becomes 01
                // 02 03 04.
                for (int i = offset + size - 1; i >= offset; --i)
                {
                    bytes[i] = (byte)(value & 0xFF);
                    // The shift is arithmetic, so negative values write their two's-complement
                    // bytes. For example, -1 as Int16 gives FF FF.
                    value >>= 8;
                }
            }
            else
            {
                for (int i = offset; i < offset + size; ++i)
                {
                    bytes[i] = (byte)(value & 0xFF);
                    value >>= 8;
                }
            }
        }

        private static long readNumber(byte[] bytes, int offset, int size, bool isBigEndian)
        {
            Asserter.AssertIsNotNull("bytes", bytes);
            if (offset + size > bytes.Length) throw new InvalidOperationException();
            long result = 0;

            if (isBigEndian)
            {
                for (int i = offset; i < offset + size; ++i)
                {
                    result <<= 8;
                    // Bytes are added unsigned. A negative number comes back only through the
                    // narrowing cast in ReadInt16 or ReadInt32, which keeps the low bits.
                    result += bytes[i];
                }
            }
            else
            {
                // Little endian reads from the highest address down, so the first byte in the
                // array ends up least significant.
                for (int i = offset + size - 1; i >= offset; --i)
                {
                    result <<= 8;
                    result += bytes[i];
                }
            }

            return result;
        }
    }
}
