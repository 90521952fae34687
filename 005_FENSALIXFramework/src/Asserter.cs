using System;
using System.Security;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Checks of arguments and states. A failed check throws: ArgumentNullException for a null,
    /// ArgumentOutOfRangeException for a value out of range, ArgumentException for an invalid
    /// string, FENSALIXException for a failed condition.
    /// </summary>
    public static class Asserter
    {
        public static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new FENSALIXException(message);
        }

        public static void Assert(string parameterName, bool condition, object value, string message)
        {
            if (!condition)
                throw new FENSALIXException(string.Format("{0} ({1} = {2})", message, parameterName, value));
        }

        public static void AssertIsNotNull(string parameterName, object value)
        {
            if (value == null)
                throw new ArgumentNullException(parameterName);
        }

        public static void AssertIsNotNullOrEmptyString(string parameterName, string value)
        {
            AssertIsNotNull(parameterName, value);
            if (value.Length == 0)
                throw new ArgumentException("Value must not be an empty string.", parameterName);
        }

        /// <summary>
        /// A null string passes when allowNull is true; a string's length must lie within
        /// [minLength, maxLength].
        /// </summary>
        public static void AssertIsValidString(string parameterName, string value, int minLength, int maxLength, bool allowNull = true)
        {
            if (value == null)
            {
                if (!allowNull)
                    throw new ArgumentNullException(parameterName);
                return;
            }
            if (value.Length < minLength || value.Length > maxLength)
                throw new ArgumentException(string.Format("Length {0} is outside the range [{1}, {2}].", value.Length, minLength, maxLength), parameterName);
        }

        /// <summary>
        /// The string must have exactly the given length.
        /// </summary>
        public static void AssertIsValidString(string parameterName, string value, int length, bool isRequired)
        {
            AssertIsValidString(parameterName, value, length, length, !isRequired);
        }

        /// <summary>
        /// A secure string is checked by its length only.
        /// </summary>
        public static void AssertIsValidString(string parameterName, SecureString value, int minLength, int maxLength, bool allowNull)
        {
            if (value == null)
            {
                if (!allowNull)
                    throw new ArgumentNullException(parameterName);
                return;
            }
            if (value.Length < minLength || value.Length > maxLength)
                throw new ArgumentException(string.Format("Length {0} is outside the range [{1}, {2}].", value.Length, minLength, maxLength), parameterName);
        }

        public static void AssertIsValidString(string parameterName, string value, bool required = false, int maxLength = int.MaxValue)
        {
            AssertIsValidString(parameterName, value, 0, maxLength, !required);
        }

        public static void AssertRange<T>(string parameterName, T minimum, T maximum, T value) where T : IComparable<T>
        {
            if (value.CompareTo(minimum) < 0 || value.CompareTo(maximum) > 0)
                throw new ArgumentOutOfRangeException(parameterName, value, string.Format("Value must lie within [{0}, {1}].", minimum, maximum));
        }

        public static void AssertRange<T>(string parameterName, T minimum, T value) where T : IComparable<T>
        {
            AssertNotLessThan(parameterName, minimum, value);
        }

        public static void AssertNotLessThan<T>(string parameterName, T minimum, T value) where T : IComparable<T>
        {
            if (value.CompareTo(minimum) < 0)
                throw new ArgumentOutOfRangeException(parameterName, value, string.Format("Value must not be less than {0}.", minimum));
        }
    }
}
