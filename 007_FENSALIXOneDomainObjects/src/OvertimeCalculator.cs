using FENSALIX.Common.DomainObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENSALIX.One.DomainObjects
{
    /// <summary>
    /// Handler to compute overtime
    /// </summary>

    public static class OvertimeCalculator
    {
        /// <summary>
        /// Utilizea TimeZoneInfo to return a TimeZoneInfo object that represents the user's 
        /// CST time zone
        /// </summary>
        private static TimeZoneInfo _cstZone;

        /// <summary>
        /// Looks up the Central zone once; failures are rethrown as the framework's own exception
        /// with a readable message.
        /// </summary>
        private static void initialize()
        {
            try
            {
                _cstZone = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time");
            }
            catch (TimeZoneNotFoundException)
            {
                throw new Framework.FENSALIXException("Unable to compute overtime: The registry does not define the Central Standard Time zone.");
            }
            catch (InvalidTimeZoneException)
            {
                throw new Framework.FENSALIXException("Unable to compute overtime: Registry data on the Central STandard Time zone has been corrupted.");
            }
        }

        /// <summary>
        /// Method to calculate the different overtime methods for the timecard
        /// </summary>
        /// <param name="items"></param>
        /// <param name="repairFacility"></param>
        public static void Compute(IEnumerable<PaysheetTimecardItem> items, RepairFacility repairFacility)
        {
            // The zone is loaded lazily on first use and reused by every later call.
            if (_cstZone == null)
            {
                initialize();
            }

            // Overtime is rebuilt from scratch each time: all hours start as regular and both
            // overtime tiers are cleared, so the call can be repeated on the same items.
            foreach (var item in items)
            {
                item.Hours = item.TotalHours;
                item.Overtime1Hours = 0;
                item.Overtime2Hours = 0;
            }

            // Tier 2 limits run before tier 1 so the higher tier takes the hours furthest over the
            // limits, and what is left is then checked against the tier 1 limits.
            if (repairFacility.Overtime2DayLimit != null)
            {
                var overtime2DayLimit = repairFacility.Overtime2DayLimit.Value;

                OvertimeTemp overtimeDay;
                // Repeats while any Central-time day still has more regular hours than the limit;
                // each pass removes hours from one item, so the loop ends once every day is within
                // the limit.
                while (null != (overtimeDay = (from g in items.GroupBy(x => getDayStart(x.ClockInDateTime))
                                               select new OvertimeTemp()
                                               {
                                                   Day = g.Key,
                                                   HoursOver = g.Sum(x => x.Hours) - overtime2DayLimit
                                               }).FirstOrDefault(x => x.HoursOver > 0)))
                {
                    // Hours come off the latest item of that day first, so the overtime falls on
                    // the end of the day; items already at zero are skipped.
                    var item = items.Where(x => getDayStart(x.ClockInDateTime) == overtimeDay.Day && x.Hours > 0).OrderByDescending(x => x.ClockInDateTime).First();
                    // Takes only what is over the limit or all of this item, for example 3 hours
                    // over with a 2 hour item moves 2 now and 1 from the next earlier item.
                    var overtime = Math.Min(overtimeDay.HoursOver, item.Hours);
                    item.Overtime2Hours += overtime;
                    item.Hours -= overtime;
                }
            }

            if (repairFacility.Overtime2WeekLimit != null)
            {
                var limit = repairFacility.Overtime2WeekLimit.Value;

                OvertimeTemp overtimeDay;
                // Weekly limits group by the week start in Central time using the facility's
                // chosen first day, and only count hours still regular after the daily pass.
                while (null != (overtimeDay = (from g in items.GroupBy(x => getWeekStart(x.ClockInDateTime, repairFacility.OvertimeWeekStartDay))
                                               select new OvertimeTemp()
                                               {
                                                   Day = g.Key,
                                                   HoursOver = g.Sum(x => x.Hours) - limit
                                               }).FirstOrDefault(x => x.HoursOver > 0)))
                {
                    var item = items.Where(x => getWeekStart(x.ClockInDateTime, repairFacility.OvertimeWeekStartDay) == overtimeDay.Day && x.Hours > 0).OrderByDescending(x => x.ClockInDateTime).First();
                    var overtime = Math.Min(overtimeDay.HoursOver, item.Hours);
                    item.Overtime2Hours += overtime;
                    item.Hours -= overtime;
                }
            }

            if (repairFacility.Overtime1DayLimit != null)
            {
                var overtime1DayLimit = repairFacility.Overtime1DayLimit.Value;

                OvertimeTemp overtimeDay;
                while (null != (overtimeDay = (from g in items.GroupBy(x => getDayStart(x.ClockInDateTime))
                                               select new OvertimeTemp()
                                               {
                                                   Day = g.Key,
                                                   HoursOver = g.Sum(x => x.Hours) - overtime1DayLimit
                                               }).FirstOrDefault(x => x.HoursOver > 0)))
                {
                    var item = items.Where(x => getDayStart(x.ClockInDateTime) == overtimeDay.Day && x.Hours > 0).OrderByDescending(x => x.ClockInDateTime).First();
                    var overtime = Math.Min(overtimeDay.HoursOver, item.Hours);
                    item.Overtime1Hours += overtime;
                    item.Hours -= overtime;
                }
            }


            if (repairFacility.Overtime1WeekLimit != null)
            {
                var limit = repairFacility.Overtime1WeekLimit.Value;

                OvertimeTemp overtimeDay;
                while (null != (overtimeDay = (from g in items.GroupBy(x => getWeekStart(x.ClockInDateTime, repairFacility.OvertimeWeekStartDay))
                                               select new OvertimeTemp()
                                               {
                                                   Day = g.Key,
                                                   HoursOver = g.Sum(x => x.Hours) - limit
                                               }).FirstOrDefault(x => x.HoursOver > 0)))
                {
                    var item = items.Where(x => getWeekStart(x.ClockInDateTime, repairFacility.OvertimeWeekStartDay) == overtimeDay.Day && x.Hours > 0).OrderByDescending(x => x.ClockInDateTime).First();
                    var overtime = Math.Min(overtimeDay.HoursOver, item.Hours);
                    item.Overtime1Hours += overtime;
                    item.Hours -= overtime;
                }
            }

            foreach (var item in items)
            {
                // Overtime rates follow the hourly rate times the facility multiplier; a missing
                // multiplier gives a rate of zero, so those hours earn no pay.
                item.Overtime1Rate = item.HourlyRateAmount * (repairFacility.Overtime1Multiplier ?? 0);
                item.Overtime2Rate = item.HourlyRateAmount * (repairFacility.Overtime2Multiplier ?? 0);
                // Pay is regular plus both overtime tiers, for example 8 at 20.00 plus 2 at 30.00
                // gives 220.00.
                item.PayAmount = item.Hours * item.HourlyRateAmount + item.Overtime1Hours * item.Overtime1Rate + item.Overtime2Hours * item.Overtime2Rate;
            }
        }

        /// <summary>
        /// Converts the DateTime object to CST time and returns the starting
        /// date of that day in CST time
        /// </summary>
        /// <param name="dateTime">Date and time to evaluate</param>
        /// <returns>Returns the start of the day in CSTtime</returns>
        private static DateTime getDayStart(DateTime dateTime)
        {
            // Converts the given dateTime to CST time, sets the time to midnight and returns that date
            return TimeZoneInfo.ConvertTime(dateTime, _cstZone).Date;
        }

        /// <summary>
        /// Returns the start date for the week in CST time for the input overtimeStartDay.  The week will start with this date and the days following
        /// </summary>
        /// <param name="dateTime">Date and time to evaluate</param>
        /// <param name="overtimeWeekStartDay">Day (e.g., Sunday, Monday, etc.) that will be used as the starting day of the week for overtime calculations</param>
        /// <returns>Returns the start of the week in CST time</returns>
        private static DateTime getWeekStart(DateTime dateTime, DayOfWeek overtimeWeekStartDay)
        {
            // Converts DateTime obj to CST time
            var evalDate = TimeZoneInfo.ConvertTime(dateTime, _cstZone);

            // Calculate the start day of the week for the input time 
            // First get the day of week of the given date and the day of week of the start day of the overtime week
            int evalDayOfWeek = (int)evalDate.DayOfWeek;
            // DayOfWeek counts from Sunday as 0 to Saturday as 6.
            int overtimeWeekDay = (int)overtimeWeekStartDay;

            int days;

            // Days to step back to the most recent start day, for example a Tuesday (2) with a
            // Monday start (1) steps back 1 day, and a Sunday (0) with a Monday start steps back
            // 6.
            if(evalDayOfWeek >= overtimeWeekDay)
            {
                days = evalDayOfWeek - overtimeWeekDay;               
            }
            else
            {
                days = evalDayOfWeek - overtimeWeekDay + 7;
            }

            // The result is the start day's midnight in Central time, so every item in the same
            // week yields the same key.
            return evalDate.Date.AddDays(-days);
        }

        /// <summary>
        /// Holds one day or week key with how many regular hours it has beyond the limit.
        /// </summary>
        private class OvertimeTemp
        {
            public DateTime Day { get; set; }

            public decimal HoursOver { get; set; }
        }
    }
}
