namespace FENSALIX.Framework
{
    #region Using Directives
    using System;
    using System.Text;
    using System.Text.RegularExpressions;
    #endregion

    /// <summary>
    /// Contains commonly used utilities for String Manipulation.
    /// </summary>
    public static class StringUtility
    {
        /// <summary>
        /// Provides a callback function for transforming a string argument to uppercase.
        /// </summary>
        /// <param name="match">The RegEx match callback.</param>
        /// <returns>The match result string, as uppercase.</returns>
        public static string GetUpperCaseMatches(Match match)
        {
            // Fits the MatchEvaluator signature, so it can be passed to Regex.Replace to
            // upper-case each match. Casing follows the current culture.
            return match.Value.ToUpper();
        }

        /// <summary>
        /// Gets a substring of a string starting from the left.
        /// </summary>
        /// <param name="value">The string to retrieve the substring from.</param>
        /// <param name="maxLength">The maximum length of the substring. If maxLength exceeds value.Length, then the whole string is selected.</param>
        /// <returns>The truncated string.</returns>
        public static string Truncate(string value, int maxLength)
        {
            // Null and empty input come back unchanged. For any other input maxLength must not be
            // negative, or Substring throws.
            if (string.IsNullOrEmpty(value) ||
                value.Length <= maxLength)
            {
                return value;
            }
            else
            {
                return value.Substring(0, maxLength);
            }
        }

        /// <summary>
        /// Gets a substring of a string starting from the right.
        /// </summary>
        public static string Right(string input, int length)
        {
            // Null and empty input are returned as they are, so the extension is only reached with
            // at least one character.
            return string.IsNullOrEmpty(input) ? input : input.Right(length);
        }

        /// <summary>
        /// Gets a substring of a string starting from the left.
        /// </summary>
        public static string Left(string input, int length)
        {
            return string.IsNullOrEmpty(input) ? input : input.Left(length);
        }

        public static bool IsNullOrEmptyTrim(string input)
        {
            // Whitespace-only text counts as empty here, unlike string.IsNullOrEmpty.
            return (input == null) ? true : string.IsNullOrEmpty(input.Trim());
        }

        public static bool IsNullOrEmptyOrMinusSign(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return true;
            }
            // A lone "-" also counts as empty. Surrounding whitespace makes it count as text.
            return input == "-";
        }

        /// <summary>
        /// Checks the contents of whether a string contains a specified value.
        /// </summary>
        /// <returns>False if <see langword="null"/>; otherwise whether the string contains the value.</returns>
        public static bool ContainsSafe(string input, string value)
        {
            // Only input is guarded. value must not be null, or Contains throws.
            return (input == null) ? false : input.Contains(value);
        }

        /// <summary>
        /// Trims the left and right of a string.
        /// </summary>
        public static string GetTrimmedString(this string value)
        {
            return (value == null) ? value : value.Trim();
        }

        /// <summary>
        /// Appends "..." to the end of a string if it is not shorter than the maxCharacters count specified.
        /// </summary>
        public static string GetEllipsedString(string value, int maxCharacters)
        {
            // value must not be null, and maxCharacters must be at least 1 once the text is that
            // long. The result keeps maxCharacters - 1 characters plus three dots, so "abcdef"
            // with 4 gives "abc...", which is 6 characters long.
            if (value.Length < maxCharacters)
            {
                return value;
            }
            return string.Format("{0}...", value.Substring(0, maxCharacters - 1));
        }

        /// <summary>
        /// Takes a string suitable for use within a SQL Like statement, and ensures it is not seen as a pattern match.
        /// </summary>
        public static string GetLikeEscapedString(string value)
        {
            string returnValue = value;
            if (returnValue != null)
            {
                // Surrounding whitespace is dropped before escaping. Null stays null.
                returnValue = returnValue.Trim();
                returnValue = returnValue.Replace("[", "[[]");
                returnValue = Regex.Replace(returnValue, @"(?<!\[\[)\]", "[]]");
                // _ and % are wrapped after the bracket replacements, so the brackets added here
                // are not escaped again. Inside brackets they match literally in a SQL Server LIKE
                // pattern.
                returnValue = returnValue.Replace("_", "[_]");
                returnValue = returnValue.Replace("%", "[%]");
            }
            return returnValue;
        }

        /// <summary>
        /// a comma separated item, and a string to append with a comma.
        /// </summary>
        /// <param name="original">Original string</param>
        /// <param name="appendText">Text to append</param>
        /// <returns>A combined string</returns>
        public static string AppendWithComma(string original, string appendText)
        {
            // Null or empty original yields appendText alone. Otherwise ("a", "b") gives "a, b".
            if (!string.IsNullOrEmpty(original))
            {
                return string.Format("{0}, {1}", original, appendText);
            }

            return appendText ;
        }

        /// <summary>
        /// Appends the specified string to a StringBuilder, as a comma separated item, if the specified StringBuilder isn't empty.
        /// </summary>
        /// <param name="original">StringBuilder containing the original string</param>
        /// <param name="appendText">Text to append</param>
        /// <returns>True if a comma was appended to original.</returns>
        public static bool AppendWithComma(this StringBuilder original, string appendText)
        {
            bool appendedWithComma = false;

            // The separator goes only between items, so the first call on an empty builder writes
            // appendText alone.
            if (original.Length > 0)
            {
                original.Append(", ");
                appendedWithComma = true;
            }

            original.Append(appendText);

            return appendedWithComma;
        }

        /// <summary>
        /// Converts a string into mixed case. It does not check for case in the original string.
        /// </summary>
        /// <param name="value">String to convert to mixed case which may or may not already be mixed case.</param>
        /// <returns>mixed case version of string</returns>
        public static string ToMixedCase(string value)
        {
            bool firstWord = true;
            string buildString = null;
            if (value != null)
            {
                buildString = string.Empty;
                // Only spaces split words, and consecutive spaces give empty words that keep the
                // spacing. "hELLO  wORLD" becomes "Hello  World", and "mary-jane" becomes
                // "Mary-jane". Null stays null and empty stays empty.
                string[] strArray = value.Split(' ');
                foreach (string word in strArray)
                {
                    string currentWord = string.Empty;
                    foreach (char currentChar in word)
                    {
                        if (currentWord.Length == 0)
                        {
                            //first letter, make it upper
                            currentWord = currentWord + char.ToUpper(currentChar);
                        }
                        else
                        {
                            //subsequent letters, make it lower
                            currentWord = currentWord + char.ToLower(currentChar);
                        }
                    }

                    if (firstWord)
                    {
                        firstWord = false;
                        buildString += currentWord;
                    }
                    else
                    {
                        buildString = buildString + ' ' + currentWord;
                    }
                }
            }

            return buildString;
        }

        /// <summary>
        /// Replaces special karacters with ASCII characters.
        /// </summary>
        /// <param name="value">Input string</param>
        /// <returns>Replaced string</returns>
        public static string ToASCII(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            ASCIIEncoding enc = new ASCIIEncoding();
            string ret = value;

            // Curly quotes become straight quotes first. The ASCII round trip below then turns
            // every other non-ASCII character into "?", so “Café” comes back as "Caf?" with
            // straight quotes.
            char[] searchChar = { '‘', '’', '“', '”' };
            if (value.IndexOfAny(searchChar) > -1)
            {
                ret = ret.Replace('“', '"');
                ret = ret.Replace('”', '"');
                ret = ret.Replace('‘', '\'');
                ret = ret.Replace('’', '\'');
            }

            return enc.GetString(enc.GetBytes(ret));
        }
    }
}
