using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects {
    /// <summary>
    /// Ranges that end no later than yesterday, so today's partial data is left out.
    /// </summary>
    public static class PastDateTimeRangeFactory {
        /// <summary>
        /// Recomputed on each read. The clock is read several times per call.
        /// </summary>
        private static DateTime yesterday
        {
            get { return DateTime.Today.AddDays(-1); }
        }
        
        /// <summary>
        /// Picker order, with Custom last. Every other entry must have a case in Create, or picking
        /// it throws.
        /// </summary>
        public static List<ReportPastDateRangeType> CreateOrderedList()
        {
            return new List<ReportPastDateRangeType> {
                               ReportPastDateRangeType.All, 
                               ReportPastDateRangeType.Yesterday,
                               ReportPastDateRangeType.ThisWeekToYesterday,
                               ReportPastDateRangeType.ThisMonthToYesterday,
                               ReportPastDateRangeType.ThisQuarterToYesterday,
                               ReportPastDateRangeType.ThisYearToYesterday,
                               ReportPastDateRangeType.LastWeek, 
                               ReportPastDateRangeType.PreviousWeekSameDates, 
                               ReportPastDateRangeType.LastMonth,
                               ReportPastDateRangeType.PreviousMonthSameDates, 
                               ReportPastDateRangeType.LastQuarter, 
                               ReportPastDateRangeType.PreviousQuarterSameDate,
                               ReportPastDateRangeType.LastYear, 
                               ReportPastDateRangeType.PreviousYearSameDates,
                               ReportPastDateRangeType.Custom 
                           };

        }
        
        /// <summary>
        /// Creates a date range for a given date range type
        /// </summary>
        /// <param name="type">The date range type</param>
        /// <returns>
        /// DateTimeRange which contains a start and end DateTime for this date range
        /// </returns>
        /// <remarks>
        /// throws FENSALIXEnumSwitchException
        /// </remarks>
        public static DateTimeRange Create(ReportPastDateRangeType type)
        {
            switch (type)
            {
                case ReportPastDateRangeType.All:
                    // Two years ending yesterday. The start keeps yesterday's day of month,
                    // clamped on a leap day.
                    return new DateTimeRange(yesterday.AddYears(-2), yesterday);
                case ReportPastDateRangeType.ThisWeekToYesterday:
                    // Based on yesterday, so on the first day of a week this returns the whole
                    // previous week rather than an empty range.
                    return new DateTimeRange(yesterday.FirstDayOfWeek(), yesterday);
                case ReportPastDateRangeType.ThisMonthToYesterday:
                    // On the first of a month this returns the whole previous month.
                    return new DateTimeRange(yesterday.FirstDayOfMonth(), yesterday);
                case ReportPastDateRangeType.ThisQuarterToYesterday:
                    // On a quarter's first day this returns the whole previous quarter.
                    return new DateTimeRange(yesterday.FirstDayOfQuarter(), yesterday);
                case ReportPastDateRangeType.ThisYearToYesterday:
                    return new DateTimeRange(yesterday.FirstDayOfYear(), yesterday);
                case ReportPastDateRangeType.Yesterday:
                    return new DateTimeRange(yesterday, yesterday);
                case ReportPastDateRangeType.LastWeek:
                    // Uses today, not yesterday, so this is the full previous calendar week.
                    return new DateTimeRange(DateTime.Today.AddDays(-7).FirstDayOfWeek(), DateTime.Today.AddDays(-7).LastDayOfWeek());
                case ReportPastDateRangeType.PreviousWeekSameDates:
                    // Both ends are based on yesterday, matching ThisWeekToYesterday one week
                    // earlier.
                    return new DateTimeRange(yesterday.AddDays(-7).FirstDayOfWeek(), yesterday.AddDays(-7));
                case ReportPastDateRangeType.LastMonth:
                    return new DateTimeRange(DateTime.Today.AddMonths(-1).FirstDayOfMonth(), DateTime.Today.AddMonths(-1).LastDayOfMonth());
                case ReportPastDateRangeType.PreviousMonthSameDates:
                    // On the first of a month both ends fall in the month before last. The end
                    // is clamped by AddMonths, so day 31 maps to day 30
                    // of a 30-day month.
                    return new DateTimeRange(yesterday.AddMonths(-1).FirstDayOfMonth(), yesterday.AddMonths(-1));
                case ReportPastDateRangeType.LastQuarter:
                    return new DateTimeRange(DateTime.Today.AddMonths(-3).FirstDayOfQuarter(), DateTime.Today.AddMonths(-3).LastDayOfQuarter());
                case ReportPastDateRangeType.PreviousQuarterSameDate:
                    // On a quarter's first day both ends fall in the quarter before last.
                    return new DateTimeRange(yesterday.AddMonths(-3).FirstDayOfQuarter(), yesterday.AddMonths(-3));
                case ReportPastDateRangeType.LastYear:
                    return new DateTimeRange(DateTime.Today.AddYears(-1).FirstDayOfYear(), DateTime.Today.AddYears(-1).LastDayOfYear());
                case ReportPastDateRangeType.PreviousYearSameDates:
					// On the first day of the year both ends fall in the year before
					// last.
					return new DateTimeRange(yesterday.AddYears( -1 ).FirstDayOfYear(), yesterday.AddYears( -1 ));
				default:
					throw new FENSALIXEnumSwitchException(type);
			}
		}
    }
}
