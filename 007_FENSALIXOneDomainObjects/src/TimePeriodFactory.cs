/*
 * Turns a TimePeriodRecurrenceInfo into a consecutive list of pay periods, each starting the day
 * after the previous one ends. Create picks a builder by frequency. The weekly builder serves both
 * the weekly and every-other-week frequencies through an extra offset, and the monthly and
 * twice-a-month builders rely on helpers that find the next pay day on or after a date. Every
 * builder adds a first period from the start date to the first pay day. It then keeps adding
 * periods either until one ends on or after the end date or until the list holds the requested
 * count.
 */
using System;
using System.Collections.Generic;

using FENSALIX.Framework;

namespace FENSALIX.One.DomainObjects
{
	public static class TimePeriodFactory
	{
		private static readonly TimeSpan OneDay  = new TimeSpan(1, 0, 0, 0);
		private static readonly TimeSpan OneWeek = new TimeSpan(7, 0, 0, 0);

		/// <summary>
		/// Reads only the pay-day property that matches the frequency. Those getters use
		/// Nullable.Value, so the info must have been built or read with that pay day present.
		/// </summary>
		public static List<TimePeriod> Create(TimePeriodRecurrenceInfo info)
		{
			Asserter.AssertIsNotNull("info", info);

			switch (info.Frequency)
			{
				case TimePeriodFrequency.Weekly:
					// Weekly passes no extra offset, while EveryOtherWeek below passes one week.
					return createWeekly(info.Recurrence, info.StartDate, info.EndDate, info.OccurrenceCount, TimeSpan.Zero, info.WeeklyPayDay);
				case TimePeriodFrequency.EveryOtherWeek:
					return createWeekly(info.Recurrence, info.StartDate, info.EndDate, info.OccurrenceCount, OneWeek, info.WeeklyPayDay);
				case TimePeriodFrequency.Monthly:
					return createMonthly(info.Recurrence, info.StartDate, info.EndDate, info.OccurrenceCount, info.FirstMonthlyPayDay);
				case TimePeriodFrequency.TwiceAMonth:
					return createTwiceAMonth(info.Recurrence, info.StartDate, info.EndDate, info.OccurrenceCount, info.FirstMonthlyPayDay, info.SecondMonthlyPayDay);
                default:
                    throw new FENSALIXEnumSwitchException(info.Frequency);
			}
		}

		#region Private Methods
		/// <summary>
		/// With payDay Friday and a Wednesday start, Weekly gives a first period from Wednesday to
		/// Friday, then Saturday to the next Friday. For EveryOtherWeek the first end is the first
		/// Friday on or after the start plus 7 days. Each later end then moves by 7 days plus the
		/// 7-day offset, so 14 days.
		/// </summary>
		private static List<TimePeriod> createWeekly(TimePeriodRecurrence recurrence, DateTime startDate, DateTime? endDate, int? occurrenceCount, TimeSpan additionalTimeSpanDelta, DayOfWeek payDay)
		{
			List<TimePeriod> returnItems = new List<TimePeriod>();

			DateTime weekStart = startDate.Date;
			DateTime weekEnd = getNextWeeklyPayDay(weekStart.Add(additionalTimeSpanDelta), payDay);

			// Always create our first one.
			returnItems.Add(new TimePeriod(weekStart, weekEnd));

			switch (recurrence)
			{
				case TimePeriodRecurrence.EndDate:
					// endDate must be set for this recurrence. The loop stops once a period ends
					// on or after the end date, so the last period can run past it. If the first
					// period already reaches it, only that one is returned.
					while (weekEnd < endDate.Value.Date)
					{
						weekStart = weekEnd + OneDay;
						weekEnd = weekEnd.Add(OneWeek + additionalTimeSpanDelta);

						returnItems.Add(new TimePeriod(weekStart, weekEnd));
					}
					break;
				default:
					// occurrenceCount must be set for any other recurrence. Because the first
					// period was already added, a count of 0 or 1 still yields one period.
					while (returnItems.Count < occurrenceCount.Value)
					{
						weekStart = weekEnd + OneDay;
						weekEnd = weekEnd.Add(OneWeek + additionalTimeSpanDelta);

						returnItems.Add(new TimePeriod(weekStart, weekEnd));
					}
					break;
			}

			return returnItems;
		}

		/// <summary>
		/// payDay -1 means the last day of the month, and otherwise each period ends on that day
		/// number. For example, a start on day 20 with payDay 15 ends on the 15th of the next
		/// month, and the following period runs from the 16th.
		/// </summary>
		private static List<TimePeriod> createMonthly(TimePeriodRecurrence recurrence, DateTime startDate, DateTime? endDate, int? occurrenceCount, int payDay)
		{
			List<TimePeriod> returnItems = new List<TimePeriod>();

			DateTime monthStart = startDate.Date;
			DateTime monthEnd = getNextPayDay(monthStart, payDay);

			// Always create our first one.
			returnItems.Add(new TimePeriod(monthStart, monthEnd));

			switch (recurrence)
			{
				case TimePeriodRecurrence.EndDate:
					while (monthEnd < endDate.Value.Date)
					{
						monthStart = monthEnd + OneDay;
						monthEnd = getNextPayDay(monthStart, payDay);

						returnItems.Add(new TimePeriod(monthStart, monthEnd));
					}
					break;
				default:
					while (returnItems.Count < occurrenceCount.Value)
					{
						monthStart = monthEnd + OneDay;
						monthEnd = getNextPayDay(monthStart, payDay);

						returnItems.Add(new TimePeriod(monthStart, monthEnd));
					}
					break;
			}

			return returnItems;
		}

		private static List<TimePeriod> createTwiceAMonth(TimePeriodRecurrence recurrence, DateTime startDate, DateTime? endDate, int? occurrenceCount, int firstPayDay, int secondPayDay)
		{
			List<TimePeriod> returnItems = new List<TimePeriod>();

			DateTime monthStart = startDate.Date;
			DateTime monthEnd = getNextPayDay(monthStart, firstPayDay, secondPayDay);

			// Always create our first one.
			returnItems.Add(new TimePeriod(monthStart, monthEnd));

			switch (recurrence)
			{
				case TimePeriodRecurrence.EndDate:
					while (monthEnd < endDate.Value.Date)
					{
						monthStart = monthEnd + OneDay;
						monthEnd = getNextPayDay(monthStart, firstPayDay, secondPayDay);

						returnItems.Add(new TimePeriod(monthStart, monthEnd));
					}
					break;
				default:
					while (returnItems.Count < occurrenceCount.Value)
					{
						monthStart = monthEnd + OneDay;
						monthEnd = getNextPayDay(monthStart, firstPayDay, secondPayDay);

						returnItems.Add(new TimePeriod(monthStart, monthEnd));
					}
					break;
			}

			return returnItems;
		}

        private static DateTime getNextWeeklyPayDay(DateTime startDate, DayOfWeek payDay)
        {
            DateTime returnDate = startDate;

            // Returns startDate itself when it already falls on payDay, so the loop advances at
            // most six days.
            while (returnDate.DayOfWeek != payDay)
            {
                returnDate = returnDate.Add(OneDay);
            }

            return returnDate;
        }

		/// <summary>
		/// A start on day 10 with payDay 15 gives the 15th of the same month, and a start on day 20
		/// gives the 15th of the next month. A payDay above the target month's number of days is
		/// not adjusted here, and the DateTime constructor rejects such a day.
		/// </summary>
		private static DateTime getNextPayDay(DateTime startDate, int payDay)
		{
			DateTime returnDate = startDate.Date;
			int startDay = returnDate.Day;

			// -1 is a special value that indicates we should always use the last day of the month.
			if (payDay == -1)
			{
				// Moving to the first day of the following month and stepping back one day gives
				// the last day of the start's month, whatever its length.
				DateTime nextMonth = returnDate.AddMonths(1);
				nextMonth = new DateTime(nextMonth.Year, nextMonth.Month, 1);
				return nextMonth.Subtract(OneDay);
			}

			if (startDay == payDay)
			{
				return returnDate;
			}

			if (startDay <= payDay)
			{
				// Just fix up the number of days, its still the same month
				return new DateTime(returnDate.Year, returnDate.Month, payDay);
			}

			DateTime nextMonthNormalized = returnDate.AddMonths(1);
			return new DateTime(nextMonthNormalized.Year, nextMonthNormalized.Month, payDay);
		}

		/// <summary>
		/// Finds the next of two monthly pay days on or after startDate. With firstPayDay 15 and
		/// secondPayDay -1, a start on day 1 returns the 15th, a start on day 16 returns the
		/// month's last day, and the period after that starts on day 1 of the next month. The
		/// second pay day is capped at the month's length, so 31 becomes 30 in a 30-day month,
		/// while the first pay day is not capped.
		/// </summary>
		private static DateTime getNextPayDay(DateTime startDate, int firstPayDay, int secondPayDay)
		{
			DateTime returnDate = startDate.Date;
			int startDay = returnDate.Day;

			// -1 is a special value that indicates we should always use the last day of the month.
			if (secondPayDay == -1)
			{
				// Before the comparisons below, -1 is resolved to the day number of the start
				// month's last day.
				DateTime nextMonth = returnDate.AddMonths(1);
				nextMonth = new DateTime(nextMonth.Year, nextMonth.Month, 1);
				secondPayDay = nextMonth.Subtract(OneDay).Day;
			}

			if (startDay == firstPayDay || startDay == secondPayDay)
			{
				return returnDate;
			}

			if (startDay <= firstPayDay)
			{
				// Just fix up the number of days, its still the same month
				return new DateTime(returnDate.Year, returnDate.Month, firstPayDay);
			}

			// Since we nudge up to the 2nd pay day if we didn't use the first one, we know we use up the 1st pay day this month.
			if (startDay <= secondPayDay)
			{
				// Just fix up the number of days, its still the same month
				return new DateTime(returnDate.Year, returnDate.Month, Math.Min(secondPayDay, DateTime.DaysInMonth(returnDate.Year, returnDate.Month)));
			}

			// Reached only when startDay is past both pay days, so the period rolls over to
			// firstPayDay of the next month.
			DateTime nextMonthNormalized = returnDate.AddMonths(1);
			return new DateTime(nextMonthNormalized.Year, nextMonthNormalized.Month, firstPayDay);
		}
		#endregion
	}
}
