/*
 * Static string helpers for slicing, trimming, cleaning, splitting and comparing text. Most of
 * them return a null or empty input unchanged instead of calling into it. LeftOrLess,
 * TrimLeadingCharacter and SplitFirstSpace build on the other helpers here, and UpperCaseWords
 * hands each word's first character to StringUtility.
 */
namespace FENSALIX.Framework
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;

    public static class StringExtensions
    {
        public static string LeftOrLess(this string input, int length)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            // Reaching Left also covers lengths equal to the limit, because Left returns such
            // input unchanged.
            if (input.Length < length)
            {
                return input;
            }

            return Left(input, length);
        }

        public static string UpperCaseWords(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            // Lowercasing first means only the first word character after each word boundary is
            // changed by the match evaluator, so "hELLO wORLD" comes out with just "h" and "w"
            // recased.
            return Regex.Replace(input.ToLower(), @"\b\w", StringUtility.GetUpperCaseMatches);
        }

        public static string Right(this string input, int length)
        {
            if (string.IsNullOrEmpty(input) || input.Length <= length)
            {
                return input;
            }

            // For example, "ABCDEF" with length 2 starts at index 4 and gives "EF".
            return input.Substring(input.Length - length, length);
        }

        public static string Left(this string input, int length)
        {
            if (string.IsNullOrEmpty(input) || input.Length <= length)
            {
                return input;
            }

            return input.Substring(0, length);
        }

        public static string RemoveSafe(this string input, int startIndex)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            // A startIndex at or past the end would be out of range for Remove, so the input is
            // returned instead.
            if (input.Length <= startIndex)
            {
                return input;
            }

            return input.Remove(startIndex);
        }

        public static string SafeTrim(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            return input.Trim();
        }

        public static string SafeTrimStart(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            return input.TrimStart();
        }

        public static string ReplaceControlChars(this string input, char replacement)
        {
            // Trimming first removes edge whitespace, which also drops control characters such as
            // tabs and newlines at either end.
            input = input.Trim();

            for (int i = 0; i < input.Length; i++)
            {
                if (char.IsControl(input[i]))
                {
                    // Replace swaps every occurrence of this character and keeps the length, so
                    // the loop index stays valid. Later copies are already gone by the time the
                    // loop reaches them.
                    input = input.Replace(input[i], replacement);
                }
            }

            return input;
        }

        public static string TrimLeadingCharacter(this string input, char value)
        {
            var response = input;

            if (response != null)
            {
                var test = value.ToString();

                // Each pass drops one character from the front, so "007" with '0' becomes "07" and
                // then "7". An empty string stops the loop at once.
                while (response.StartsWith(test))
                {
                    response = Right(response, response.Length - 1);
                }
            }
            
            return response;
        }

        public static string Truncate(this string input, int maxLength)
        {
            if (string.IsNullOrEmpty(input) || input.Length <= maxLength)
            {
                return input;
            }

            return input.Substring(0, maxLength);
        }

        public static string RemoveSpecialCharacters(this string input)
        {
            // The buffer is sized to the input as an upper bound, and index counts the characters
            // kept. Only ASCII letters and digits pass, so "a-b é1" gives "ab1".
            var buffer = new char[input.Length];
            int index = 0;
            foreach (char c in input)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
                {
                    buffer[index]=c;
                    index += 1;
                }
            }

            return new string(buffer, 0, index);
        }

        public static bool IsLowerCaseWord(this string input)
        {
            // An empty string gives true because All holds on no characters.
            return input.All(c => char.IsLower(c));
        }

        public static bool Exist(this string input)
        {
            return !string.IsNullOrEmpty(input);
        }

        public static void SplitFirstSpace(this string fullString, out string firstToken, out string lastToken)
        {
            // Trimming first keeps a leading space from producing an empty first token.
            fullString = fullString.SafeTrim();
            firstToken = null;
            lastToken = null;

            if (string.IsNullOrEmpty(fullString))
            {
                return;
            }

            if (!fullString.Contains(" "))
            {
                // With a single word, the word goes to lastToken and firstToken stays null.
                lastToken = fullString;
                return;
            }

            int firstIndex = fullString.IndexOf(' ');

            firstToken = fullString.Substring(0, firstIndex);
            // Only the first space splits the text. "John Ronald Smith" gives "John" and "Ronald
            // Smith".
            lastToken = fullString.Substring(firstIndex + 1);
        }

        public static bool EqualsIgnoreCase(this string first, string second)
        {
            return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
        }

        public static string NullifyEmptyString(this string field)
        {
            return !string.IsNullOrEmpty(field) ? field : null;
        }

        public static string UseFillerIfNullOrEmpty(this string field, string filler)
        {
            return !string.IsNullOrEmpty(field) ? field : filler;
        }

        public static bool SafeContains(this string input, string value)
        {
            if (input == null)
            {
                // A null input counts as containing only a null value.
                return value == null;
            }

            return input.Contains(value);
        }
    }
}
