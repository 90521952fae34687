/*
 * Maps ReportDateRangeWithTomorrowType values to start and end dates worked out from
 * DateTime.Today, looking forward as well as back. Besides the ranges that DateTimeRangeFactory
 * gives, it adds tomorrow, next month and ranges that run to the end of the current month. It
 * holds two pairs of methods: CreateOrderedList goes with Create, and CreateOrderedListLast6Months
 * goes with CreateLast6Months. Each list names only the types its paired method handles, apart
 * from Custom, which has no case in either method and throws FENSALIXEnumSwitchException. No state
 * is shared, and each call computes its dates afresh.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Factory for Report DateTimeRange - Includes tomorrow
    /// </summary>
    public static class DateTimeRangeWithTomorrowFactory
    {
        /// <summary>
        /// Every type in CreateOrderedList except Custom has a case here. CreateLast6Months handles
        /// a smaller set, so a value picked from this list must come to this method, not to that
        /// one.
        /// </summary>
        public static DateTimeRange Create(ReportDateRangeWithTomorrowType type)
        {
            switch (type)
            {
                case ReportDateRangeWithTomorrowType.All:
                    // The start is exactly two years back, clamped from 29 February to 28
                    // February. The end is LastDayOfYear of the date one year ahead, not that date
                    // itself as in DateTimeRangeFactory's All.
                    return new DateTimeRange(DateTime.Today.AddYears(-2), DateTime.Today.AddYears(1).LastDayOfYear());
                case ReportDateRangeWithTomorrowType.Tomorrow:
                    // A one-day range with equal midnight ends; on the last day of a month it is
                    // the next month's first day.
                    return new DateTimeRange(DateTime.Today.AddDays(1), DateTime.Today.AddDays(1));
                case ReportDateRangeWithTomorrowType.Today:
                    return new DateTimeRange(DateTime.Today, DateTime.Today);
                case ReportDateRangeWithTomorrowType.ThisWeek:
                    return new DateTimeRange(DateTime.Today.FirstDayOfWeek(), DateTime.Today.LastDayOfWeek());
                case ReportDateRangeWithTomorrowType.ThisWeekToDate:
                    return new DateTimeRange(DateTime.Today.FirstDayOfWeek(), DateTime.Today);
                case ReportDateRangeWithTomorrowType.ThisMonth:
                    return new DateTimeRange(DateTime.Today.FirstDayOfMonth(), DateTime.Today.LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.ThisMonthToDate:
                    return new DateTimeRange(DateTime.Today.FirstDayOfMonth(), DateTime.Today);
                case ReportDateRangeWithTomorrowType.ThisQuarter:
                    return new DateTimeRange(DateTime.Today.FirstDayOfQuarter(), DateTime.Today.LastDayOfQuarter());
                case ReportDateRangeWithTomorrowType.ThisQuarterToDate:
                    return new DateTimeRange(DateTime.Today.FirstDayOfQuarter(), DateTime.Today);
                case ReportDateRangeWithTomorrowType.ThisYear:
                    return new DateTimeRange(DateTime.Today.FirstDayOfYear(), DateTime.Today.LastDayOfYear());
                case ReportDateRangeWithTomorrowType.ThisYearToDate:
                    return new DateTimeRange(DateTime.Today.FirstDayOfYear(), DateTime.Today);
                case ReportDateRangeWithTomorrowType.Yesterday:
                    return new DateTimeRange(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));
                case ReportDateRangeWithTomorrowType.LastWeek:
                    // Seven days back is always a day of the previous week, so its week bounds are
                    // last week's for any weekday.
                    return new DateTimeRange(DateTime.Today.AddDays(-7).FirstDayOfWeek(), DateTime.Today.AddDays(-7).LastDayOfWeek());
                case ReportDateRangeWithTomorrowType.PreviousWeekSameDates:
                    // Mirrors ThisWeekToDate one week earlier: it ends on the same weekday and
                    // covers the same number of days.
                    return new DateTimeRange(DateTime.Today.AddDays(-7).FirstDayOfWeek(), DateTime.Today.AddDays(-7));
                case ReportDateRangeWithTomorrowType.LastMonth:
                    return new DateTimeRange(DateTime.Today.AddMonths(-1).FirstDayOfMonth(), DateTime.Today.AddMonths(-1).LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.PreviousMonthSameDates:
                    // The end is today's day number one month back, clamped by AddMonths; on day
                    // 31, after a 30-day month, it ends on day 30, one day shorter than
                    // ThisMonthToDate.
                    return new DateTimeRange(DateTime.Today.AddMonths(-1).FirstDayOfMonth(), DateTime.Today.AddMonths(-1));
                case ReportDateRangeWithTomorrowType.LastQuarter:
                    // Steps back three calendar months before the quarter bounds are taken; the
                    // clamp in AddMonths keeps the step inside that month, so day 31 goes to day
                    // 30 when that month has 30 days.
                    return new DateTimeRange(DateTime.Today.AddMonths(-3).FirstDayOfQuarter(), DateTime.Today.AddMonths(-3).LastDayOfQuarter());
                case ReportDateRangeWithTomorrowType.PreviousQuarterSameDate:
                    return new DateTimeRange(DateTime.Today.AddMonths(-3).FirstDayOfQuarter(), DateTime.Today.AddMonths(-3));
                case ReportDateRangeWithTomorrowType.LastYear:
                    // AddYears(-1) changes only the year, so the year bounds taken from it are
                    // last year's.
                    return new DateTimeRange(DateTime.Today.AddYears(-1).FirstDayOfYear(), DateTime.Today.AddYears(-1).LastDayOfYear());
                case ReportDateRangeWithTomorrowType.PreviousYearSameDates:
                    // The end is today one year back; from 29 February it becomes 28 February,
                    // which makes the range one day shorter than ThisYearToDate in that case only.
                    return new DateTimeRange(DateTime.Today.AddYears(-1).FirstDayOfYear(), DateTime.Today.AddYears(-1));
                case ReportDateRangeWithTomorrowType.NextWeek:
                    // Seven days ahead always falls in the following week, so these are next
                    // week's bounds.
                    return new DateTimeRange(DateTime.Today.AddDays(7).FirstDayOfWeek(), DateTime.Today.AddDays(7).LastDayOfWeek());
                case ReportDateRangeWithTomorrowType.NextMonth:
                    // AddMonths(1) clamps the day, so day 31 followed by a 30-day month maps to
                    // day 30 and stays inside next month before the month bounds are taken.
                    return new DateTimeRange(DateTime.Today.AddMonths(1).FirstDayOfMonth(), DateTime.Today.AddMonths(1).LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.TodayToEndOfMonth:
                    // On the last day of the month both ends are equal, giving a one-day range.
                    return new DateTimeRange(DateTime.Today, DateTime.Today.LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.TomorrowToEndOfMonth:
                    // On the last day of the month, tomorrow is the next month's first day, so the
                    // start falls after the end; nothing here reorders them.
                    return new DateTimeRange(DateTime.Today.AddDays(1), DateTime.Today.LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.YesterdayToEndOfMonth:
                    // On the first day of the month, the start is the previous month's last day,
                    // so the range reaches back into that month.
                    return new DateTimeRange(DateTime.Today.AddDays(-1), DateTime.Today.LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.ThisWeekToEndOfMonth:
                    // The start is the week's first day, which lies in the previous month when the
                    // week began there.
                    return new DateTimeRange(DateTime.Today.FirstDayOfWeek(), DateTime.Today.LastDayOfMonth());
                default:
                    // Custom, and any value without a case, ends here.
                    throw new FENSALIXEnumSwitchException(type);
            }
        }

        /// <summary>
        /// Has the same cases as Create, except that All starts six months back. ThisYear,
        /// ThisYearToDate, LastYear and PreviousYearSameDates have no case here, so they throw just
        /// as Custom does, and CreateOrderedListLast6Months leaves exactly those four out.
        /// </summary>
        public static DateTimeRange CreateLast6Months(ReportDateRangeWithTomorrowType type)
        {
            switch (type)
            {
                case ReportDateRangeWithTomorrowType.All:
                    // The start clamps like the other AddMonths steps: from day 31, when the month
                    // six back has 30 days, it starts on day 30. The end is the same as in
                    // Create's All.
                    return new DateTimeRange(DateTime.Today.AddMonths(-6), DateTime.Today.AddYears(1).LastDayOfYear());
                case ReportDateRangeWithTomorrowType.Tomorrow:
                    return new DateTimeRange(DateTime.Today.AddDays(1), DateTime.Today.AddDays(1));
                case ReportDateRangeWithTomorrowType.Today:
                    return new DateTimeRange(DateTime.Today, DateTime.Today);
                case ReportDateRangeWithTomorrowType.ThisWeek:
                    return new DateTimeRange(DateTime.Today.FirstDayOfWeek(), DateTime.Today.LastDayOfWeek());
                case ReportDateRangeWithTomorrowType.ThisWeekToDate:
                    return new DateTimeRange(DateTime.Today.FirstDayOfWeek(), DateTime.Today);
                case ReportDateRangeWithTomorrowType.ThisMonth:
                    return new DateTimeRange(DateTime.Today.FirstDayOfMonth(), DateTime.Today.LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.ThisMonthToDate:
                    return new DateTimeRange(DateTime.Today.FirstDayOfMonth(), DateTime.Today);
                case ReportDateRangeWithTomorrowType.ThisQuarter:
                    return new DateTimeRange(DateTime.Today.FirstDayOfQuarter(), DateTime.Today.LastDayOfQuarter());
                case ReportDateRangeWithTomorrowType.ThisQuarterToDate:
                    return new DateTimeRange(DateTime.Today.FirstDayOfQuarter(), DateTime.Today);
                case ReportDateRangeWithTomorrowType.Yesterday:
                    return new DateTimeRange(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));
                case ReportDateRangeWithTomorrowType.LastWeek:
                    return new DateTimeRange(DateTime.Today.AddDays(-7).FirstDayOfWeek(), DateTime.Today.AddDays(-7).LastDayOfWeek());
                case ReportDateRangeWithTomorrowType.PreviousWeekSameDates:
                    return new DateTimeRange(DateTime.Today.AddDays(-7).FirstDayOfWeek(), DateTime.Today.AddDays(-7));
                case ReportDateRangeWithTomorrowType.LastMonth:
                    return new DateTimeRange(DateTime.Today.AddMonths(-1).FirstDayOfMonth(), DateTime.Today.AddMonths(-1).LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.PreviousMonthSameDates:
                    return new DateTimeRange(DateTime.Today.AddMonths(-1).FirstDayOfMonth(), DateTime.Today.AddMonths(-1));
                case ReportDateRangeWithTomorrowType.LastQuarter:
                    return new DateTimeRange(DateTime.Today.AddMonths(-3).FirstDayOfQuarter(), DateTime.Today.AddMonths(-3).LastDayOfQuarter());
                case ReportDateRangeWithTomorrowType.PreviousQuarterSameDate:
                    return new DateTimeRange(DateTime.Today.AddMonths(-3).FirstDayOfQuarter(), DateTime.Today.AddMonths(-3));
                case ReportDateRangeWithTomorrowType.NextWeek:
                    return new DateTimeRange(DateTime.Today.AddDays(7).FirstDayOfWeek(), DateTime.Today.AddDays(7).LastDayOfWeek());
                case ReportDateRangeWithTomorrowType.NextMonth:
                    return new DateTimeRange(DateTime.Today.AddMonths(1).FirstDayOfMonth(), DateTime.Today.AddMonths(1).LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.TodayToEndOfMonth:
                    return new DateTimeRange(DateTime.Today, DateTime.Today.LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.TomorrowToEndOfMonth:
                    return new DateTimeRange(DateTime.Today.AddDays(1), DateTime.Today.LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.YesterdayToEndOfMonth:
                    return new DateTimeRange(DateTime.Today.AddDays(-1), DateTime.Today.LastDayOfMonth());
                case ReportDateRangeWithTomorrowType.ThisWeekToEndOfMonth:
                    return new DateTimeRange(DateTime.Today.FirstDayOfWeek(), DateTime.Today.LastDayOfMonth());
                default:
                    // The four yearly types reach this default here, as well as Custom.
                    throw new FENSALIXEnumSwitchException(type);
            }
        }

        /// <summary>
        /// Creates an ordered (ish) list of ReportDateRangeWithTomorrowType
        /// </summary>
        /// <returns></returns>
        public static List<ReportDateRangeWithTomorrowType> CreateOrderedList()
        {
            // Each call builds a fresh list, so a caller may reorder or trim it freely; callers
            // receive the types in this order, with Custom last.
            return new List<ReportDateRangeWithTomorrowType>
                           {
                               ReportDateRangeWithTomorrowType.All, 
                               ReportDateRangeWithTomorrowType.Today,
                               ReportDateRangeWithTomorrowType.TodayToEndOfMonth, 
                               ReportDateRangeWithTomorrowType.Tomorrow, 
                               ReportDateRangeWithTomorrowType.TomorrowToEndOfMonth, 
                               ReportDateRangeWithTomorrowType.Yesterday,
                               ReportDateRangeWithTomorrowType.YesterdayToEndOfMonth, 
                               ReportDateRangeWithTomorrowType.ThisWeek,
                               ReportDateRangeWithTomorrowType.ThisWeekToDate,
                               ReportDateRangeWithTomorrowType.ThisWeekToEndOfMonth,
                               ReportDateRangeWithTomorrowType.ThisMonth,
                               ReportDateRangeWithTomorrowType.ThisMonthToDate, 
                               ReportDateRangeWithTomorrowType.ThisQuarter, 
                               ReportDateRangeWithTomorrowType.ThisQuarterToDate,
                               ReportDateRangeWithTomorrowType.ThisYear, 
                               ReportDateRangeWithTomorrowType.ThisYearToDate,
                               ReportDateRangeWithTomorrowType.LastWeek, 
                               ReportDateRangeWithTomorrowType.NextWeek,
                               ReportDateRangeWithTomorrowType.PreviousWeekSameDates, 
                               ReportDateRangeWithTomorrowType.LastMonth,
                               ReportDateRangeWithTomorrowType.NextMonth,
                               ReportDateRangeWithTomorrowType.PreviousMonthSameDates, 
                               ReportDateRangeWithTomorrowType.LastQuarter, 
                               ReportDateRangeWithTomorrowType.PreviousQuarterSameDate,
                               ReportDateRangeWithTomorrowType.LastYear, 
                               ReportDateRangeWithTomorrowType.PreviousYearSameDates,
                               ReportDateRangeWithTomorrowType.Custom 
                           };

        }

        /// <summary>
        /// Creates an ordered (ish) list of ReportDateRangeWithTomorrowType without the yearly ranges
        /// </summary>
        /// <returns></returns>
        public static List<ReportDateRangeWithTomorrowType> CreateOrderedListLast6Months()
        {
            // Matches CreateOrderedList without the four yearly types, which CreateLast6Months has
            // no case for.
            return new List<ReportDateRangeWithTomorrowType>
                           {
                               ReportDateRangeWithTomorrowType.All, 
                               ReportDateRangeWithTomorrowType.Today,
                               ReportDateRangeWithTomorrowType.TodayToEndOfMonth, 
                               ReportDateRangeWithTomorrowType.Tomorrow, 
                               ReportDateRangeWithTomorrowType.TomorrowToEndOfMonth, 
                               ReportDateRangeWithTomorrowType.Yesterday,
                               ReportDateRangeWithTomorrowType.YesterdayToEndOfMonth, 
                               ReportDateRangeWithTomorrowType.ThisWeek,
                               ReportDateRangeWithTomorrowType.ThisWeekToDate,
                               ReportDateRangeWithTomorrowType.ThisWeekToEndOfMonth,
                               ReportDateRangeWithTomorrowType.ThisMonth,
                               ReportDateRangeWithTomorrowType.ThisMonthToDate, 
                               ReportDateRangeWithTomorrowType.ThisQuarter, 
                               ReportDateRangeWithTomorrowType.ThisQuarterToDate,
                               ReportDateRangeWithTomorrowType.LastWeek, 
                               ReportDateRangeWithTomorrowType.NextWeek,
                               ReportDateRangeWithTomorrowType.PreviousWeekSameDates, 
                               ReportDateRangeWithTomorrowType.LastMonth,
                               ReportDateRangeWithTomorrowType.NextMonth,
                               ReportDateRangeWithTomorrowType.PreviousMonthSameDates, 
                               ReportDateRangeWithTomorrowType.LastQuarter, 
                               ReportDateRangeWithTomorrowType.PreviousQuarterSameDate,
                               ReportDateRangeWithTomorrowType.Custom 
                           };

        }
    }
}
