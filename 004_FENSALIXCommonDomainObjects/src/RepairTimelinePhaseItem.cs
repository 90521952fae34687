using System;
using FENSALIX.Framework;

using System.Drawing;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides display friendly compute facilities for a repair item in the displayable collection of repair plan items.
    /// </summary>
    public class RepairTimelinePhaseItem
    {
        #region Fields
		/// <summary>
		/// The backing phase is shared and mutated by this item; its final dates and duration hours
		/// change as this item's values change.
		/// </summary>
		private readonly CustomerVisitRepairPhase _repairPhase;
        private readonly WorkHoursCalendar _calendar;
		private DateTime _startDateTime;
        private bool _isFinalPhase;

		// UI poking
		private Rectangle _phaseBounds;
		/// <summary>
		/// Set by drawing code for hit testing; not used in any date computation here.
		/// </summary>
		private Rectangle _phaseEndBounds;
        #endregion

        /// <summary>
		/// Initializes a new instance of the <see cref="RepairTimelinePhaseItem"/> class.
		/// </summary>
		/// <param name="repairPhase">The <see cref="CustomerVisitRepairPhase"/> associated with this timeline item.</param>
		/// <param name="calendar">a calendar for operational hours lookups</param>
		/// <param name="startDateTime">the date and time to use for this phase start date</param>
		/// <param name="isFinalPhase">is this the last phase in the repair timeline</param>
		public RepairTimelinePhaseItem(CustomerVisitRepairPhase repairPhase, WorkHoursCalendar calendar, DateTime startDateTime, bool isFinalPhase)
		{
            _repairPhase = repairPhase;
            _calendar = calendar;
			_startDateTime = startDateTime;
            _isFinalPhase = isFinalPhase;

			// conditionally record initial dates for later DateTime manipulation of this phase item
			if (_repairPhase.OriginalStartDateTime == DateTime.MinValue)
			{
				// The original start is recorded only once, on first build; later builds update
				// only the final start.
				_repairPhase.OriginalStartDateTime = startDateTime;
			}
			_repairPhase.FinalStartDateTime = startDateTime;
			if (_repairPhase.OriginalEndDateTime == null
			 || _repairPhase.OriginalEndDateTime == DateTime.MinValue)
			{
				// The original end is likewise recorded once, treating null and MinValue alike as
				// unset.
				_repairPhase.OriginalEndDateTime = EndDateTime;
			}
			_repairPhase.FinalEndDateTime = EndDateTime;
        }

        #region Properties
		/// <summary>
		/// The repair facility or customer visit calendar.
		/// </summary>
		public WorkHoursCalendar Calendar
		{
			get { return _calendar; }
		}
		/// <summary>
		/// The Repair Phase that backs this item.
		/// </summary>
		public CustomerVisitRepairPhase RepairPhase
        {
            get { return _repairPhase; }
        }
        /// <summary>
        /// Indicates if this item is the final repair phase from the phases list.
        /// </summary>
        public bool IsFinalPhase
        {
            get { return _isFinalPhase; }
            set { _isFinalPhase = value; }
        }
        /// <summary>
        /// Gets or sets this <see cref="RepairTimelinePhaseItem"/>'s start date and time.
        /// </summary>
        /// <value>The start date and time.</value>
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
			set 
			{ 
				_startDateTime = value; 
				// update cvphase FinalStartDateTime
				_repairPhase.FinalStartDateTime = value;
				// re-compute days
				var endDate = getComputedEndDate();
				_repairPhase.FinalEndDateTime = endDate;
				computeDurationDays(_startDateTime, endDate);
			}
        }
        /// <summary>
        /// Gets or sets this <see cref="RepairTimelinePhaseItem"/>'s end date and time.
        /// </summary>
        /// <value>The end date and time.</value>
        /// <remarks>Setting this value automatically sets duration days.</remarks>
        public DateTime EndDateTime
        {
			get
			{
				// End is always derived from start plus duration hours over open hours, never
				// stored; reading it also refreshes DurationDays.
				var endDate = getComputedEndDate();

				// re-compute days
				computeDurationDays(_startDateTime, endDate);

				return endDate;
			}
            set 
			{
				var endDate = value;
				// Setting the end converts the span back to open working hours and stores them as
				// duration hours.
				Asserter.Assert(_startDateTime <= endDate, "Start must be before End");

				_repairPhase.FinalEndDateTime = endDate;

				var startOpenDay = CalendarDay.Get(_startDateTime, _calendar);

				// Start times outside open hours are first moved forward to the next opening.
				var computedEndDate = _startDateTime.AddHours(startOpenDay.HoursUntilOpen(_startDateTime.TimeOfDay));
				double productionSpan = 0;
				while (computedEndDate < endDate)
				{
					// compute hours this day since
					// start date opens in middle of day so must count
					// the hours until close on this day
					// and 
					// maybe facility is closed on this day so must
					// allow for rolling out of open hours on to next day
					if (computedEndDate.Date == _startDateTime.Date
						|| startOpenDay.WorkHoursDay.IsOpen)
					{
						// compute hours we're open on this day
						double hoursThisDay = startOpenDay.HoursUntilClose(computedEndDate.TimeOfDay);
						// The last partial day counts only the hours from opening up to the
						// requested end time.
						if (computedEndDate.AddHours(hoursThisDay) > endDate)
						{
							// complete the day with remaining part of last day
							productionSpan += endDate.TimeOfDay.Subtract(computedEndDate.TimeOfDay).TotalHours;
							break;
						}
						else
						{
							productionSpan += hoursThisDay;
						}
					}
					// computed end day is now next day and compute open state of this day and time we will stay open
					computedEndDate = computedEndDate.AddDays(1);
					startOpenDay = CalendarDay.Get(computedEndDate, _calendar);
					// Each following day begins at that day's opening time.
					computedEndDate = computedEndDate.Date.Add(startOpenDay.OpenTime);
				}

				// set duration hours to final end date - final start date durations
				_repairPhase.DurationHours = Math.Round((decimal)productionSpan, 1, MidpointRounding.AwayFromZero);
            }
        }
        /// <summary>
        /// Gets or sets the production hours.  Assigning will update <see cref="EndDateTime"/> based on <see cref="StartDateTime"/> and repair calendar.
        /// </summary>
        /// <value>The production hours.</value>
        /// <remarks>Setting this value automatically sets <see cref="EndDateTime"/> and duration days.</remarks>
        public Decimal ProductionHours
        {
            get { return _repairPhase.DurationHours; }
            set
            {
                _repairPhase.DurationHours = value;
				var endDate = getComputedEndDate();
				// The end setter recomputes duration hours from the computed end, which can round
				// the value just assigned.
				EndDateTime = endDate;
				_repairPhase.FinalEndDateTime = endDate;
				computeDurationDays(_startDateTime, endDate);
            }
        }
		/// <summary>
		/// Gets duration in days
		/// </summary>
		public Decimal DurationDays
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the phase bounds.
		/// </summary>
		/// <value>The bounds.</value>
		public Rectangle PhaseBounds
		{
			get { return _phaseBounds; }
			set { _phaseBounds = value; }
		}
		/// <summary>
		/// Gets or sets the phase end bounds.
		/// </summary>
		/// <value>The bounds.</value>
		public Rectangle PhaseEndBounds
		{
			get { return _phaseEndBounds; }
			set { _phaseEndBounds = value; }
		}
		
		/// <summary>
		/// Gets a value indicating whether this instance is overdue.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is overdue; otherwise, <c>false</c>.
		/// </value>
		public Boolean IsOverdue
		{
			get
			{
				return (RepairPhase.IsComplete == false && DateTime.Now > EndDateTime);
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Days are fractions of each day's open hours: start 13:00 on a day open 08:00 to 17:00,
		/// ending 12:00 the next day, gives 4/9 plus 4/9, stored as 0.9.
		/// </summary>
		private void computeDurationDays(DateTime startDate, DateTime endDate)
        {
            // Compute repair time span fractions of open hours
            double firstDaySpan = 0d;
            double lastDaySpan = 0d;
            double fullDays = 0d;

            if (startDate.Date == endDate.Date)
            {
				firstDaySpan = (endDate - startDate).TotalHours;
            }
            else
            {
                // Days strictly between the first and last count as whole days, whether or not the
                // shop is open on them.
                for (DateTime duration = startDate; duration.Date <= endDate.Date; duration = duration.AddDays(1))
                {
                    if (duration.Date == startDate.Date)
                    {
                        firstDaySpan = (Calendar.GetRepairFacilityCloseDateTime(startDate) - startDate).TotalHours;
                    }
                    else if (duration.Date == endDate.Date)
                    {
                        lastDaySpan = (endDate - Calendar.GetRepairFacilityOpenDateTime(endDate)).TotalHours;
                    }
                    else
                    {
                        fullDays++;
                    }
                }
            }

			// negative spans are zeroed out
			if (firstDaySpan < 0) { firstDaySpan = 0; }
			if (lastDaySpan < 0) { lastDaySpan = 0; }
			if (fullDays < 0) { fullDays = 0; }

            // Simultaneously solve for today's open, and tomorrow's open
			var todayHours = Calendar.GetRepairFacilityOpenHoursInDay(startDate);
			// The last day's fraction is measured against that day's open hours, not the first
			// day's.
			var tomorrowHours = Calendar.GetRepairFacilityOpenHoursInDay(endDate);

			var firstDayOpenFraction = firstDaySpan / todayHours;
			var lastDayOpenFraction = lastDaySpan / tomorrowHours;

			var durationDays = firstDayOpenFraction + lastDayOpenFraction + fullDays;

            DurationDays = Decimal.Round((Decimal)durationDays, 1, MidpointRounding.AwayFromZero);
        }
		private DateTime getComputedEndDate()
		{
			return CalendarDay.ComputeDurationEndDateTime(_calendar, _startDateTime, _repairPhase.DurationHours);
		}
		#endregion
    }
}
