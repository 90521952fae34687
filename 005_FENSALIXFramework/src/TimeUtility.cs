namespace FENSALIX.Framework
{
    #region Using Directives
    using System;
    #endregion

    /// <summary>
    /// Contains commonly used utilities for Time Manipulation.
    /// </summary>
    public static class TimeUtility 
    {
        /// <summary>
        /// Determines the abbreviated name for the current System.TimeZone.
        /// </summary>
        /// <remarks>The first letter of each word of the StandardName is used.</remarks>
        public static string GetTimeZoneAbbreviation()
        {
            // StandardName comes from the system settings. "Pacific Standard Time" gives "PST".
            string[] tzNames = TimeZone.CurrentTimeZone.StandardName.Split(' ');

            string sAbbreviation = string.Empty;
            foreach (string tzName in tzNames)
            {
                sAbbreviation += tzName.Substring(0, 1);
            }
            return sAbbreviation;
        }

        /// <summary>
        /// Removes seconds
        /// </summary>
        /// <param name="timeString">The formatted time.</param>
        /// <returns>Formatted time without seconds.</returns>
        public static string RemoveSeconds(string timeString)
        {
            string[] s = timeString.Split(':');
            // Only a three-part value with at least two characters after the second colon changes.
            // The two seconds digits go and any suffix stays, so "10:45:30 PM" gives "10:45 PM".
            if (s.Length == 3 && s[2].Length >= 2)
            {
                string postfix = s[2].Substring(2);
                return s[0] + ":" + s[1] + postfix;
            }
            return timeString;
        }
    }
}
