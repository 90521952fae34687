/*
 * Describes how a series of pay periods repeats: its frequency, whether it stops at an end date or
 * after a number of occurrences, its start date, and the pay day or days that close each period.
 * Each of the three parameterised constructors serves one family of frequencies. Each checks that
 * the value needed by the chosen recurrence is present and leaves the pay-day fields that do not
 * apply as null. ReadXml and WriteXml carry every field, with the nullable ones as optional
 * elements, and TimePeriodFactory builds periods from the result.
 */
using System;
using System.Xml;

using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.One.DomainObjects
{
	public sealed class TimePeriodRecurrenceInfo : XmlConvertableBase
	{
		/// <summary>
		/// Both ReadXml and WriteXml use these names, so changing one changes the element name in
		/// both directions, and XML carrying the old name no longer matches.
		/// </summary>
		private static class XmlTag
		{
			public const string Root = "timePeriodRecurrenceInfo";
			public const string Frequency = "frequency";
			public const string Recurrence = "recurrence";
			public const string StartDate = "startDate";
			public const string EndDate = "endDate";
			public const string OccurrenceCount = "occurrenceCount";
			public const string WeeklyPayDay = "weeklyPayDay";
			public const string FirstMonthlyPayDay = "firstMonthlyPayDay";
			public const string SecondMonthlyPayDay = "secondMontlyPayDay";
		}

		/// <summary>
		/// Only the pay-day fields relevant to the frequency are set, and the rest stay null and
		/// are passed to WriteXml as null.
		/// </summary>
		private DayOfWeek? _weeklyPayDay = null;
		private int? _firstMonthlyPayDay = null;
		private int? _secondMonthlyPayDay = null;

		/// <summary>
		/// Leaves every property at its default and all pay days null, for ReadXml to fill.
		/// </summary>
		public TimePeriodRecurrenceInfo()
		{
		}

		public TimePeriodRecurrenceInfo(TimePeriodFrequency frequency, TimePeriodRecurrence recurrence, DateTime startDate, DateTime? endDate, int? occurrenceCount, DayOfWeek weeklyPayDay)
		{
			// Weekly and EveryOtherWeek are the frequencies that use a day of the week as the pay
			// day.
			Asserter.Assert(frequency == TimePeriodFrequency.Weekly || frequency == TimePeriodFrequency.EveryOtherWeek, "Frequency must be a weekly-based frequency");

			// An EndDate recurrence needs endDate, and any other recurrence needs occurrenceCount,
			// which TimePeriodFactory reads with .Value.
			if (recurrence == TimePeriodRecurrence.EndDate)
			{
				Asserter.AssertIsNotNull("endDate", endDate);
			}
			else
			{
				Asserter.AssertIsNotNull("occurrenceCount", occurrenceCount);
			}

			this.Frequency = frequency;
			this.Recurrence = recurrence;
			this.StartDate = startDate;
			this.EndDate = endDate;
			this.OccurrenceCount = occurrenceCount;
			this._weeklyPayDay = weeklyPayDay;

			// By setting these to null; we can be sure that our ReadXml/WriteXml implementation is correct.
			this._firstMonthlyPayDay = null;
			this._secondMonthlyPayDay = null;
		}

		/// <summary>
		/// Monthly form: firstPayDay is a day number in the month, or -1, which TimePeriodFactory
		/// treats as the month's last day.
		/// </summary>
		public TimePeriodRecurrenceInfo(TimePeriodFrequency frequency, TimePeriodRecurrence recurrence, DateTime startDate, DateTime? endDate, int? occurrenceCount, int firstPayDay)
		{
			Asserter.Assert(frequency == TimePeriodFrequency.Monthly, "Frequency must be a monthly frequency");

			if (recurrence == TimePeriodRecurrence.EndDate)
			{
				Asserter.AssertIsNotNull("endDate", endDate);
			}
			else
			{
				Asserter.AssertIsNotNull("occurrenceCount", occurrenceCount);
			}

			this.Frequency = frequency;
			this.Recurrence = recurrence;
			this.StartDate = startDate;
			this.EndDate = endDate;
			this.OccurrenceCount = occurrenceCount;
			this._firstMonthlyPayDay = firstPayDay;

			// By setting these to null; we can be sure that our ReadXml/WriteXml implementation is correct.
			this._weeklyPayDay = null;
			this._secondMonthlyPayDay = null;
		}

		/// <summary>
		/// Twice-a-month form: TimePeriodFactory gives -1 the meaning "last day of the month" only
		/// for secondPayDay. A firstPayDay of -1 gets no such handling there.
		/// </summary>
		public TimePeriodRecurrenceInfo(TimePeriodFrequency frequency, TimePeriodRecurrence recurrence, DateTime startDate, DateTime? endDate, int? occurrenceCount, int firstPayDay, int secondPayDay)
		{
			Asserter.Assert(frequency == TimePeriodFrequency.TwiceAMonth, "Frequency must be a semi-monthly frequency");

			if (recurrence == TimePeriodRecurrence.EndDate)
			{
				Asserter.AssertIsNotNull("endDate", endDate);
			}
			else
			{
				Asserter.AssertIsNotNull("occurrenceCount", occurrenceCount);
			}

			this.Frequency = frequency;
			this.Recurrence = recurrence;
			this.StartDate = startDate;
			this.EndDate = endDate;
			this.OccurrenceCount = occurrenceCount;
			this._firstMonthlyPayDay = firstPayDay;
			this._secondMonthlyPayDay = secondPayDay;

			// By setting these to null; we can be sure that our ReadXml/WriteXml implementation is correct.
			this._weeklyPayDay = null;
		}

		#region Public Properties
        public TimePeriodFrequency Frequency
		{
			get;
            private set;
		}

        public TimePeriodRecurrence Recurrence
		{
			get;
            private set;
		}

        public DateTime StartDate
		{
			get;
            private set;
		}

        public DateTime? EndDate
		{
			get;
            private set;
		}

        public int? OccurrenceCount
        {
            get;
            private set;
        }

		/// <summary>
		/// Nullable.Value throws InvalidOperationException when the pay day is null, so read only
		/// the getter that matches Frequency.
		/// </summary>
		public DayOfWeek WeeklyPayDay
		{
			get { return this._weeklyPayDay.Value; }
		}

		public int FirstMonthlyPayDay
		{
			get { return this._firstMonthlyPayDay.Value; }
		}

		public int SecondMonthlyPayDay
		{
			get { return this._secondMonthlyPayDay.Value; }
		}
		#endregion

		#region IXmlConvertable Members

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		/// <summary>
		/// Reads the elements in the same order WriteXml writes them. EndDate, OccurrenceCount and
		/// the three pay days are optional here.
		/// </summary>
		public override void ReadXml(XmlReader xmlReader)
		{
			this.Frequency = xmlReader.ReadRequiredElementAsEnumName<TimePeriodFrequency>(XmlTag.Frequency);
			this.Recurrence = xmlReader.ReadRequiredElementAsEnumName<TimePeriodRecurrence>(XmlTag.Recurrence);
			this.StartDate = xmlReader.ReadRequiredElementAsDateTime(XmlTag.StartDate);
			this.EndDate = xmlReader.ReadOptionalElementAsDateTime(XmlTag.EndDate);
			this.OccurrenceCount = xmlReader.ReadOptionalElementAsInt32(XmlTag.OccurrenceCount);
			this._weeklyPayDay = xmlReader.ReadOptionalElementAsEnumName<DayOfWeek>(XmlTag.WeeklyPayDay);
			this._firstMonthlyPayDay = xmlReader.ReadOptionalElementAsInt32(XmlTag.FirstMonthlyPayDay);
			this._secondMonthlyPayDay = xmlReader.ReadOptionalElementAsInt32(XmlTag.SecondMonthlyPayDay);
		}

		/// <summary>
		/// Passes the raw nullable pay-day fields rather than the getters, so pay days that do not
		/// apply are written from null without calling .Value.
		/// </summary>
		public override void WriteXml(XmlWriter xmlWriter)
		{
			xmlWriter.WriteRequiredElement(XmlTag.Frequency, this.Frequency);
			xmlWriter.WriteRequiredElement(XmlTag.Recurrence, this.Recurrence);
			xmlWriter.WriteRequiredElement(XmlTag.StartDate, this.StartDate);
			xmlWriter.WriteOptionalElement(XmlTag.EndDate, this.EndDate);
			xmlWriter.WriteOptionalElement(XmlTag.OccurrenceCount, this.OccurrenceCount);
			xmlWriter.WriteOptionalElement(XmlTag.WeeklyPayDay, this._weeklyPayDay);
			xmlWriter.WriteOptionalElement(XmlTag.FirstMonthlyPayDay, this._firstMonthlyPayDay);
			xmlWriter.WriteOptionalElement(XmlTag.SecondMonthlyPayDay, this._secondMonthlyPayDay);
		}
		#endregion
	}
}
