/*
 * Parses date text with DateTime.TryParse, returning DateTime.MinValue instead of throwing when
 * the text is null or unparseable.
 */
using System;

namespace ELVIREN.MeldaZa.Domain.Utils
{
    public static class DateUtils
    {
        public static DateTime ParseDate(string date)
        {
            DateTime.TryParse(date, out DateTime parsedDate);
            return parsedDate;
        }
    }
}
