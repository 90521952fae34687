using System;
using System.Collections.Generic;
using FENSALIX.Framework;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Contains helper functions related to the creation of AsOfDateType DateTime objects,
    /// represented by their associated <see cref="AsOfDateType"/>.
    /// </summary>
    public static class AsOfDateFactory
    {
        /// <summary>
        /// An oldest acceptable value for a date given the constraints of this class
        /// </summary>
        public static DateTime MinDate
        {
            // Rolls back from today, not from the first of the year: on 15 March 2024 this gives
            // 15 March 2022.
            get { return DateTime.Today.AddYears(-RangeConsts.YearsBefore); }
        }

        /// <summary>
        /// A newest acceptable value for a date given the constraints of this class
        /// </summary>
        public static DateTime MaxDate
        {
            // Rolls forward one year, then snaps to 31 December: on 15 March 2024 this gives 31
            // December 2025.
            get { return DateTime.Today.AddYears(RangeConsts.YearsAhead).LastDayOfYear(); }
        }

        /// <summary>
        /// Creates an ordered list of all AsOfDateType handled by the <see cref="AsOfDateFactory"/>.
        /// </summary>
        /// <returns>A list of <see cref="AsOfDateType"/>s</returns>
        public static List<AsOfDateType> CreateOrderedList()
        {
            // Display order, not date order: next week comes first and Custom comes last.
            return new List<AsOfDateType>
            {
                AsOfDateType.EndOfNextWeek,
                AsOfDateType.Today,
                AsOfDateType.EndOfThisWeek,
                AsOfDateType.EndOfThisMonth,
                AsOfDateType.EndOfThisQuarter,
                AsOfDateType.EndOfThisYear,
                AsOfDateType.Yesterday,
                AsOfDateType.EndOfLastWeek,
                AsOfDateType.EndOfLastMonth,
                AsOfDateType.EndOfLastQuarter,
                AsOfDateType.EndOfLastYear,
                AsOfDateType.Custom
            };
        }

        /// <summary>
        /// Creates a .NET DateTime object representing the boundary date at the beginning or end of range (as
        /// specified by the <see cref="AsOfDateType"/> type parameter).
        /// </summary>
        /// <param name="type">Indicates the boundary date type to describe</param>
        /// <returns>A .NET DateTime object representing the selected date boundary</returns>
        public static DateTime Create(AsOfDateType type)
        {
            // Every result is built from today's date at midnight, so the time of day is always
            // zero.
            DateTime asOfDate = DateTime.Today;

            switch (type)
            {
                case AsOfDateType.Today:
                    return asOfDate;
                case AsOfDateType.EndOfThisWeek:
                    return asOfDate.LastDayOfWeek();
				case AsOfDateType.EndOfThisMonth:
                    return asOfDate.LastDayOfMonth();
                case AsOfDateType.EndOfThisQuarter:
                    return asOfDate.LastDayOfQuarter();
                case AsOfDateType.EndOfThisYear:
                    return asOfDate.LastDayOfYear();
                case AsOfDateType.Yesterday:
                    return asOfDate.AddDays(-1);
                case AsOfDateType.EndOfLastWeek:
                    // Stepping back seven days lands in the previous week whatever today's weekday
                    // is, then snaps to that week's end.
                    return asOfDate.AddDays(-7).LastDayOfWeek();
                case AsOfDateType.EndOfLastMonth:
                    return asOfDate.AddMonths(-1).LastDayOfMonth();
                case AsOfDateType.EndOfLastQuarter:
                    // Stepping back three months always lands in the previous quarter before
                    // snapping to its last day.
                    return asOfDate.AddMonths(-3).LastDayOfQuarter();
                case AsOfDateType.EndOfLastYear:
                    return asOfDate.AddYears(-1).LastDayOfYear();
                case AsOfDateType.EndOfNextWeek:
                    return asOfDate.AddDays(7).LastDayOfWeek();
                // Custom has no computed date and ends here along with any unknown value.
                default:
					throw new FENSALIXEnumSwitchException(type);
            }
        }

        /// <summary>
        /// Year spans used by MinDate and MaxDate.
        /// </summary>
        static class RangeConsts
        {
            internal const Int32 YearsBefore = 2;
            internal const Int32 YearsAhead = 1;
        }
    }
}
