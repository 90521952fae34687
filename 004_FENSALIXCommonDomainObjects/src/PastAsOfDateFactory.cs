/*
 * Gives an ordered list of PastAsOfDateType choices and maps each to a single as-of date worked
 * out from today. It also has MinDate and MaxDate bounds, which are recomputed on every read.
 * Create reads DateTime.Today once into now, so every branch works from the same day. Every listed
 * type except Custom has a case in Create; Custom reaches the default and throws
 * FENSALIXEnumSwitchException.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Factory lists of PastAsOfDateType and a method to
    /// create a DateTime for a PastAsOfDateType
    /// </summary>
    public static class PastAsOfDateFactory
    {
        public static DateTime MinDate
        {
            // Two years before today, by way of RangeConsts.YearsBefore; AddYears clamps 29
            // February to 28 February.
            get { return DateTime.Today.AddYears(-RangeConsts.YearsBefore); }
        }

        public static DateTime MaxDate
        {
            // Create does not compare its results with MinDate or MaxDate.
            get { return DateTime.Today.AddDays(-1); }
        }

        public static List<PastAsOfDateType> CreateOrderedList()
        {
            return new List<PastAsOfDateType>
                       {
                           PastAsOfDateType.EndOfThisWeek,
                           PastAsOfDateType.EndOfThisMonth,
                           PastAsOfDateType.EndOfThisQuarter,
                           PastAsOfDateType.EndOfThisYear,
                           PastAsOfDateType.Yesterday,
                           PastAsOfDateType.EndOfLastWeek,
                           PastAsOfDateType.EndOfLastMonth,
                           PastAsOfDateType.EndOfLastQuarter,
                           PastAsOfDateType.EndOfLastYear,
                           PastAsOfDateType.Custom
                       };

        }

        public static DateTime Create(PastAsOfDateType type)
        {
            var now = DateTime.Today;
            
            switch (type)
            {
                case PastAsOfDateType.EndOfThisWeek:
                    return now.LastDayOfWeek();
                case PastAsOfDateType.EndOfThisMonth:
                    return now.LastDayOfMonth();
                case PastAsOfDateType.EndOfThisQuarter:
                    return now.LastDayOfQuarter();
                case PastAsOfDateType.EndOfThisYear:
                    return now.LastDayOfYear();
                case PastAsOfDateType.Yesterday:
                    return now.AddDays(-1);
                case PastAsOfDateType.EndOfLastWeek:
                    // Seven days back is always a day of the previous week, so this gives the end
                    // of last week for any weekday.
                    return now.AddDays(-7).LastDayOfWeek();
                case PastAsOfDateType.EndOfLastMonth:
                    // AddMonths clamps the day, so stepping back from day 31 still lands in the
                    // previous month.
                    return now.AddMonths(-1).LastDayOfMonth();
                case PastAsOfDateType.EndOfLastQuarter:
                    return now.AddMonths(-3).LastDayOfQuarter();
                case PastAsOfDateType.EndOfLastYear:
                    return now.AddYears(-1).LastDayOfYear();
                default:
                    throw new FENSALIXEnumSwitchException(type);
            }
        }

        private static class RangeConsts
        {
            internal const int YearsBefore = 2;
        }
    }
}
