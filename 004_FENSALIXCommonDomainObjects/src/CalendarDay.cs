/*
 * Builds a per-date view of a WorkHoursCalendar and uses it to schedule work across open hours.
 * Get resolves a date by taking the first matching holiday name, then the first matching special
 * date, then the default week, and finally a closed placeholder day. The resulting CalendarDay
 * turns the day's hours into TimeSpan open and close times, falling back to 8:00 and 17:00 when
 * closed, and it also exposes display strings. ComputeDurationEndDateTime calls Get one day at a
 * time and uses HoursUntilOpen, HoursUntilClose and HoursOpen to use up a duration until it fits
 * into a day.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public class CalendarDay
    {
        #region Helpers
        /// <summary>
        /// Only the date part of the date is compared, so any time of day on the input is ignored
        /// here, but it is kept in the result's Date.
        /// </summary>
        public static CalendarDay Get(DateTime date, WorkHoursCalendar calendar)
        {
            WorkHoursDay workHoursDay = null;

            #region Check holidays
            string holidayName = null;

            foreach (WorkHoursHoliday holiday in calendar.Holidays)
            {
                if (holiday.Date.Date == date.Date)
                {
                    holidayName = holiday.Name;
                    break;
                }
            }
            #endregion

            #region Check special dates
            bool isSpecialHours = false;
            string specialDateLabel = null;

            foreach (WorkHoursSpecialDate specialDate in calendar.SpecialDates)
            {
                if (specialDate.Date.Date == date.Date)
                {
                    if (specialDate.IsOpen.HasValue)//OPEN/CLOSE FLAG IS SET
                    {
                        // A special date with an explicit open or closed flag replaces the day's
                        // hours entirely and marks the day as special hours, even when the flag is
                        // closed.
                        workHoursDay = new WorkHoursDay(specialDate.Date.DayOfWeek, specialDate.IsOpen.Value, specialDate.OpenTime, specialDate.CloseTime);
                        isSpecialHours = true;
                    }
                    else//USE THE DEFAULT WEEK
                    {								            
                        // With no flag, the special date only contributes its label; hours are
                        // copied from the default week into a new WorkHoursDay, so the calendar's
                        // own instance is not shared.
                        WorkHoursDay tempWorkHoursDay;
                        if (calendar.DefaultWeek.Days.TryGetValue(date.DayOfWeek, out tempWorkHoursDay))
                        {
                            workHoursDay = new WorkHoursDay(specialDate.Date.DayOfWeek, tempWorkHoursDay.IsOpen, tempWorkHoursDay.OpenTime, tempWorkHoursDay.CloseTime);
                        }    
                    }
					
					if(!string.IsNullOrEmpty(specialDate.DateLabel))
					{
						specialDateLabel = specialDate.DateLabel;
					}

                    break;
                }
            }
            #endregion

            #region Check default week
            //CHECK DEFAULT WEEK AND SET TEMPLATE
            if (workHoursDay == null)
            {
                // Reached when there is no special date, or a flagless special date whose weekday
                // is missing from the default week; a fresh WorkHoursDay has IsOpen false, so the
                // day reads as closed.
                if (!calendar.DefaultWeek.Days.TryGetValue(date.DayOfWeek, out workHoursDay))
                {
                    workHoursDay = new WorkHoursDay();
                    workHoursDay.DayOfWeek = date.DayOfWeek;
                }
            }
            #endregion
            
            return new CalendarDay(date, workHoursDay, holidayName, isSpecialHours, specialDateLabel);
        }

        /// <summary>
        /// Example with 8:00 to 17:00 every day, a 7:00 start and 12 hours: the start moves to
        /// 8:00, today offers 9 hours, 3 remain, and the next day returns its 8:00 plus 3, which is
        /// 11:00. Closed days in the loop are skipped without using up any hours.
        /// </summary>
        public static DateTime ComputeDurationEndDateTime(WorkHoursCalendar calendar, DateTime startDateTime, decimal durationHours)
        {
            DateTime date = startDateTime;
            double remainingDurationHours = Convert.ToDouble(durationHours);

            CalendarDay calendarDay = CalendarDay.Get(date, calendar);//GET TODAY

            // Moves a start that is before opening up to the open time; after opening it adds 0.
            // On a closed day the fallback 8:00 is used.
            date = date.AddHours(calendarDay.HoursUntilOpen(date.TimeOfDay));//MAKE SURE WE ARE DURING OPEN HOURS            

            // A duration of zero or less returns here at once, because the available hours are
            // never negative.
            if ((calendarDay.WorkHoursDay.IsOpen ? calendarDay.HoursUntilClose(date.TimeOfDay) : 0) >= remainingDurationHours)//SLACK TIME REMAINS TODAY
            {
                return date.AddHours(remainingDurationHours);
            }

            remainingDurationHours -= calendarDay.WorkHoursDay.IsOpen ? calendarDay.HoursUntilClose(date.TimeOfDay) : 0;//REMAINING TIME CONTINUE ON

            //LOOP THROUGH DAYS
            while (remainingDurationHours > 0)
            {
                date = date.AddDays(1);//ADD A DAY
                calendarDay = CalendarDay.Get(date, calendar);//GET THE NEW DAY

                if (calendarDay.WorkHoursDay.IsOpen)
                {
                    if (calendarDay.HoursOpen >= remainingDurationHours)//SLACK TIME REMAINS TODAY;
                    {
                        // The end is built from midnight of that day plus its open time, so the
                        // time of day carried along by AddDays is discarded.
                        return date.Date.Add(calendarDay.OpenTime).AddHours(remainingDurationHours);
                    }
                    else//REMAINING TIME CONTINUES
                    {
                        remainingDurationHours -= calendarDay.HoursOpen;                        
                    }
                }
            }

            throw new FENSALIXException("Should never get here!");
        }
        #endregion

        #region CTOR
        /// <summary>
        /// HasDateLabel becomes true if either label is non-empty; both labels can be set at once.
        /// </summary>
        private CalendarDay(DateTime date, WorkHoursDay workHoursDay, string holidayName, bool isSpecialHours, string specialDateLabel)
        {
            IsSpecialHours = isSpecialHours;

            if (!string.IsNullOrEmpty(specialDateLabel))
            {
                HasDateLabel = true;
                SpecialDateLabel = specialDateLabel;
            }

            if (!string.IsNullOrEmpty(holidayName))
            {
                HasDateLabel = true;
                HolidayName = holidayName;
            }

            this.Date = date;
            this.WorkHoursDay = workHoursDay;
        }
        #endregion

        #region Properties
        public DateTime Date
        {
            get;
            private set;
        }
        
        public WorkHoursDay WorkHoursDay
        {
            get;
            private set;
        }

        public bool HasDateLabel
        {
            get;
            private set;
        }

		/// <summary>
		/// CAN BE NULL
		/// </summary>
        public string HolidayName
        {
            get;
            private set;
        }

		/// <summary>
		/// CAN BE NULL
		/// </summary>
        public string SpecialDateLabel
        {
            get;
            private set;
        }

        public bool IsSpecialHours
        {
            get;
            private set;
        }

        public string ShortDisplayDate
        {
            get            
            {
                // The custom format puts the abbreviated day name and the month/day on separate
                // lines.
                return this.Date.ToString("ddd\nM/d");
            }
        }

        public string DisplayOpenHours
        {
            get
            {
                if (WorkHoursDay.IsOpen)
                {
                    // The full DateTime is compared, so "Today" appears only when Date was built
                    // with a midnight time.
                    if (this.Date == DateTime.Today)
                    {
                        // An open day must have both OpenTime and CloseTime set, because reading
                        // Value on an empty nullable throws.
                        return string.Format("Today\n{0} - {1}", this.WorkHoursDay.OpenTime.Value.ToShortRegionalTimeString(), this.WorkHoursDay.CloseTime.Value.ToShortRegionalTimeString());
                    }
                    
                    return string.Format("{0} - {1}", this.WorkHoursDay.OpenTime.Value.ToShortRegionalTimeString(), this.WorkHoursDay.CloseTime.Value.ToShortRegionalTimeString());
                }

                return "CLOSED";
            }
        }

        public string DateLabel
        {
            get
            {
                // When a date is both a holiday and a labelled special date, the special date
                // label wins.
                return SpecialDateLabel ?? HolidayName;
            }
        }

        /// <summary>
        /// CLOSED WILL RETURN 8AM
        /// </summary>
        public TimeSpan OpenTime
        {
            get
            {
                if (WorkHoursDay.IsOpen)
                {
                    return WorkHoursDay.OpenTime.Value.TimeOfDay;
                }

                return new TimeSpan(8, 0, 0);
            }
        }

        /// <summary>
        /// CLOSED WILL RETURN 5PM
        /// </summary>
        public TimeSpan CloseTime
        {
            get
            {
                if (WorkHoursDay.IsOpen)
                {
                    return WorkHoursDay.CloseTime.Value.TimeOfDay;
                }

                return new TimeSpan(17, 0, 0);
            }
        }

        public double HoursOpen
        {
            get
            {
                // An open time later than the close time is treated as an 8-hour day; for example,
                // 8:00 to 17:00 gives 9 hours.
                if (OpenTime > CloseTime)//INVALID SETTING
                {
                    return 8;
                }
                else
                {
                    return (CloseTime.Subtract(OpenTime)).TotalHours;
                }
            }
        }
        #endregion

        #region Business Logic
        /// <summary>
        /// Example: at 6:30 with an 8:00 opening this returns 1.5; at or after opening it returns
        /// 0.
        /// </summary>
        public double HoursUntilOpen(TimeSpan timeOfDay)
        {
            if (timeOfDay >= this.OpenTime)
            {
                return 0;
            }

            return (this.OpenTime.Subtract(timeOfDay)).TotalHours;
        }

        public double HoursUntilClose(TimeSpan timeOfDay)
        {
            // Exactly at opening the whole HoursOpen is returned, so the 8-hour fallback for an
            // inverted day applies at that moment as well.
            if (timeOfDay == this.OpenTime)
            {
                return this.HoursOpen;
            }

            if (timeOfDay >= this.CloseTime)
            {
                return 0;
            }

            return (this.CloseTime.Subtract(timeOfDay)).TotalHours;
        }
        #endregion
    }
}
