/*
 * Turns a ReportDateRangeType into a start and end date worked out from DateTime.Today, and gives
 * the order in which those types are listed. The two methods work as a pair: a caller takes a type
 * from CreateOrderedList and passes it to Create. Every date here comes from DateTime.Today, so
 * both ends carry a midnight time, and a one-day range has equal start and end. DateTimeRange is a
 * mutable struct that stores whatever pair it is given.
 */
using System;
using System.Collections.Generic;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects {
	/// <summary>
	/// Structure to hold a start and end date 
	/// </summary>
	public struct DateTimeRange {
		/// <summary>
		/// The date range start date
		/// </summary>
		public DateTime StartDateTime;
		
		/// <summary>
		/// The date range end date
		/// </summary>
		public DateTime EndDateTime;

		/// <summary>
		/// Default constructor
		/// </summary>
		public DateTimeRange(DateTime startDateTime, DateTime endDateTime) {
			// Both values are stored as given, with no check that the start comes before the end
			// and no change to the time of day.
			StartDateTime = startDateTime;
			EndDateTime = endDateTime;
		}
	}


	/// <summary>
	/// Factory for DateTimeRange for a given DateRangeType
	/// eg "Date Range: Quarter" has start and end date
	/// </summary>
	public static class DateTimeRangeFactory {
		/// <summary>
		/// Every listed type except Custom has a case in Create, so Custom must not be handed to
		/// Create: it reaches the default there and throws FENSALIXEnumSwitchException.
		/// </summary>
		public static List<ReportDateRangeType> CreateOrderedList()
        {
            // A new list is built on each call, so a caller may reorder or trim it without
            // affecting any other caller.
            return new List<ReportDateRangeType>
                           {
                               ReportDateRangeType.All, 
                               ReportDateRangeType.Today,
                               ReportDateRangeType.Yesterday, 
                               ReportDateRangeType.ThisWeek,
                               ReportDateRangeType.ThisWeekToDate,
                               ReportDateRangeType.ThisMonth,
                               ReportDateRangeType.ThisMonthToDate, 
                               ReportDateRangeType.ThisQuarter, 
                               ReportDateRangeType.ThisQuarterToDate,
                               ReportDateRangeType.ThisYear, 
                               ReportDateRangeType.ThisYearToDate,
                               ReportDateRangeType.LastWeek, 
                               ReportDateRangeType.NextWeek,
                               ReportDateRangeType.PreviousWeekSameDates, 
                               ReportDateRangeType.LastMonth,
                               ReportDateRangeType.PreviousMonthSameDates, 
                               ReportDateRangeType.LastQuarter, 
                               ReportDateRangeType.PreviousQuarterSameDate,
                               ReportDateRangeType.LastYear, 
                               ReportDateRangeType.PreviousYearSameDates,
                               ReportDateRangeType.Custom 
                           };

        }
		
		public static DateTimeRange Create(ReportDateRangeType type)
		{
			switch (type)
			{
				case ReportDateRangeType.All:
					// All is a bounded window from two years before today to one year after today,
					// not the ends of those years; from a today of 29 February both AddYears calls
					// clamp to 28 February.
					return new DateTimeRange(DateTime.Today.AddYears(-2), DateTime.Today.AddYears(1));
				case ReportDateRangeType.Today:
					return new DateTimeRange(DateTime.Today, DateTime.Today);
				case ReportDateRangeType.ThisWeek:
					return new DateTimeRange(DateTime.Today.FirstDayOfWeek(), DateTime.Today.LastDayOfWeek());
				case ReportDateRangeType.ThisWeekToDate:
					return new DateTimeRange(DateTime.Today.FirstDayOfWeek(), DateTime.Today);
				case ReportDateRangeType.ThisMonth:
					return new DateTimeRange(DateTime.Today.FirstDayOfMonth(), DateTime.Today.LastDayOfMonth());
				case ReportDateRangeType.ThisMonthToDate:
					return new DateTimeRange(DateTime.Today.FirstDayOfMonth(), DateTime.Today);
				case ReportDateRangeType.ThisQuarter:
					return new DateTimeRange(DateTime.Today.FirstDayOfQuarter(), DateTime.Today.LastDayOfQuarter());
				case ReportDateRangeType.ThisQuarterToDate:
					return new DateTimeRange(DateTime.Today.FirstDayOfQuarter(), DateTime.Today);
				case ReportDateRangeType.ThisYear:
					return new DateTimeRange(DateTime.Today.FirstDayOfYear(), DateTime.Today.LastDayOfYear());
				case ReportDateRangeType.ThisYearToDate:
					return new DateTimeRange(DateTime.Today.FirstDayOfYear(), DateTime.Today);
				case ReportDateRangeType.Yesterday:
					return new DateTimeRange(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));
				case ReportDateRangeType.LastWeek:
					// Seven days back is always a day in the week before, whatever weekday today
					// is, so the week bounds taken from it are last week's.
					return new DateTimeRange(DateTime.Today.AddDays(-7).FirstDayOfWeek(), DateTime.Today.AddDays(-7).LastDayOfWeek());
				case ReportDateRangeType.PreviousWeekSameDates:
					return new DateTimeRange(DateTime.Today.AddDays(-7).FirstDayOfWeek(), DateTime.Today.AddDays(-7));
				case ReportDateRangeType.LastMonth:
					return new DateTimeRange(DateTime.Today.AddMonths(-1).FirstDayOfMonth(), DateTime.Today.AddMonths(-1).LastDayOfMonth());
				case ReportDateRangeType.PreviousMonthSameDates:
					// The end is today's day number one month back, clamped by AddMonths; on day
					// 31, after a 30-day month, it ends on day 30, one day shorter than
					// ThisMonthToDate.
					return new DateTimeRange(DateTime.Today.AddMonths(-1).FirstDayOfMonth(), DateTime.Today.AddMonths(-1));
				case ReportDateRangeType.LastQuarter:
					// Steps back three calendar months before the quarter bounds are taken;
					// AddMonths clamps the day, so day 31 becomes day 30 when that month has 30
					// days.
					return new DateTimeRange(DateTime.Today.AddMonths(-3).FirstDayOfQuarter(), DateTime.Today.AddMonths(-3).LastDayOfQuarter());
				case ReportDateRangeType.PreviousQuarterSameDate:
					return new DateTimeRange(DateTime.Today.AddMonths(-3).FirstDayOfQuarter(), DateTime.Today.AddMonths(-3));
				case ReportDateRangeType.LastYear:
					return new DateTimeRange(DateTime.Today.AddYears(-1).FirstDayOfYear(), DateTime.Today.AddYears(-1).LastDayOfYear());
				case ReportDateRangeType.PreviousYearSameDates:
					// AddYears(-1) changes only the year, except that 29 February becomes 28
					// February, which makes the range one day shorter than ThisYearToDate.
					return new DateTimeRange(DateTime.Today.AddYears(-1).FirstDayOfYear(), DateTime.Today.AddYears(-1));
                case ReportDateRangeType.NextWeek:
                    return new DateTimeRange(DateTime.Today.AddDays(7).FirstDayOfWeek(), DateTime.Today.AddDays(7).LastDayOfWeek());
				default:
					// Custom, and any other value without a case, ends here.
					throw new FENSALIXEnumSwitchException(type);
			}
		}
    }
}
