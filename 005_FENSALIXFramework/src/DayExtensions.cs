/*
 * DateTime extension helpers for calendar boundaries (year, quarter, month, week), stepping to a
 * weekday, and display or audit strings. Most boundary methods build a new DateTime at midnight
 * from Year and Month, while FirstDayOfWeek, LastDayOfWeek and NextDay shift the given value with
 * AddDays and so keep its time of day.
 */
using System;

namespace FENSALIX.Framework
{
	public static class DayExtensions
	{
		public static DateTime FirstDayOfYear(this DateTime current)
		{
			return new DateTime(current.Year, 1, 1);
		}

		public static DateTime LastDayOfYear(this DateTime current)
		{
			DateTime start = current.FirstDayOfYear();
			return start.AddYears(1).AddDays(-1);
		}

		public static DateTime FirstDayOfQuarter(this DateTime current)
		{
			// (Month + 2) % 3 is how far the month is past its quarter's first month: Month 5
			// gives 7 % 3 = 1, so 5 - 1 = 4.
			return new DateTime(current.Year, current.Month - (current.Month + 2)%3, 1);
		}

		public static DateTime LastDayOfQuarter(this DateTime current)
		{
			// Rounds Month up to its quarter's last month, as Month 4 gives 6 - 0 = 6; the 1st of
			// that month plus one month minus one day is its last day, and for December this rolls
			// into the next year and back.
			return new DateTime(current.Year, (current.Month + 2) - ((current.Month + 2) % 3), 1).AddMonths(1).AddDays(-1);
		}

		public static DateTime FirstDayOfMonth(this DateTime current)
		{
			return new DateTime(current.Year, current.Month, 1);
		}

		public static DateTime FirstDayOfMonth(this DateTime current, DayOfWeek dayOfWeek)
		{
			DateTime first = current.FirstDayOfMonth();

			if (first.DayOfWeek != dayOfWeek)
				first = first.NextDay(dayOfWeek);

			return first;
		}

		public static DateTime LastDayOfMonth(this DateTime current)
		{
			DateTime start = current.FirstDayOfMonth();
			return start.AddMonths(1).AddDays(-1);
		}

		public static DateTime LastDayOfMonth(this DateTime current, DayOfWeek dayOfWeek)
		{
			DateTime last = current.LastDayOfMonth();

			// Adjust to get day of week at the end of month
			last = last.AddDays((((int)last.DayOfWeek - (int)dayOfWeek + 7) % 7) * -1);

			return last;
		}

		public static DateTime FirstDayOfWeek(this DateTime current)
		{
			return current.AddDays(-(int)current.DayOfWeek);
		}

		public static DateTime LastDayOfWeek(this DateTime current)
		{
			return current.AddDays(6 - (int)current.DayOfWeek);
		}

		public static DateTime NextDay(this DateTime current, DayOfWeek dayOfWeek)
		{
			// example: 
			//		Current = Wednesday
			//		Day of Week = Monday
			//		daysUntilNextDay = Monday - Wednesday = -2
			//		daysUntilNextDay = -2 + 7 = 5

			int daysUntilNextDay = (int)dayOfWeek - (int)current.DayOfWeek;
			// A difference of 0 also adds 7, so asking for the current weekday returns that
			// weekday one week later, never the same day.
			if (daysUntilNextDay <= 0)
				daysUntilNextDay += 7;
			
			return current.AddDays(daysUntilNextDay);
		}

		public static string ToMessageDateTimeString(this DateTime dateTime)
		{
			if (dateTime.Date == DateTime.Today)
				return dateTime.ToShortTimeString();

			if (dateTime.Date == DateTime.Today.AddDays(-1))
				return "Yesterday";

			return dateTime.ToShortDateString();
		}

		public static string GetAuditFriendlyUtcDateTime(this DateTime? dateTime)
		{
			if (dateTime.HasValue)
				return dateTime.Value.GetAuditFriendlyUtcDateTime();

			return null;
		}

		public static string GetAuditFriendlyUtcDateTime(this DateTime dateTime)
		{
			return String.Format("{0:yyyy}-{0:MM}-{0:dd}T{0:HH}:{0:mm}:{0:ss}Z", dateTime.ToUniversalTime());
		}
	}
}
