/*
 * Represents a report parameter that holds a date range: either a named range resolved through
 * DateTimeRangeFactory or a custom range with explicit start and end dates. The constructors, the
 * Value setter and ReadXml each set the range type together with its raw dates, so the dates match
 * the type that was set. StartDate and EndDate widen the raw dates by a time zone allowance unless
 * UseRawDateTime is set. The string Value, the archive XML and the report XML all carry the raw
 * dates.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class DateRangeReportViewParameter : ReportViewParameterBase, IDateTimeWithAllowanceParameter
	{
		#region Constructors

		public DateRangeReportViewParameter()
		{
		}

		public DateRangeReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpandable,
			bool isValueNotSet,
			string value)
			: base(id, reportID, ReportParameterType.DateRange, displayName, displayIndex, isEditable, isExpandable, isValueNotSet)
		{
			Value = value;
		}

		public DateRangeReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpandable,
			bool isValueNotSet,
			ReportDateRangeType dateRangeType)
			: base(id, reportID, ReportParameterType.DateRange, displayName, displayIndex, isEditable, isExpandable, isValueNotSet)
		{
			// A named range takes its dates from the factory, so a Custom type here would have no
			// dates and is rejected.
			Asserter.Assert(dateRangeType != ReportDateRangeType.Custom, "Must provide start and end dates when using a custom date range");

			DateRangeType = dateRangeType;
			var dateTimeRange = DateTimeRangeFactory.Create(DateRangeType);
			RawStartDate = dateTimeRange.StartDateTime;
			RawEndDate = dateTimeRange.EndDateTime;
		}

		public DateRangeReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpanded,
			bool isValueNotSet,
			ReportDateRangeType dateRangeType,
			DateTime startDate,
			DateTime endDate)
			: base(id, reportID, ReportParameterType.DateRange, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
		{
			// Explicit dates are accepted only with the Custom type; for a named range the dates
			// come from the factory.
			Asserter.Assert(dateRangeType == ReportDateRangeType.Custom, "Cannot provide start and end dates when not using a custom date range");

			DateRangeType = dateRangeType;
			RawStartDate = startDate;
			RawEndDate = endDate;
		}

		#endregion Constructors

		#region Properties

		public bool UseRawDateTime { get; set; }

		public ReportDateRangeType DateRangeType { get; private set; }

		public DateTime StartDate
		{
			get
			{
				// Unless UseRawDateTime is set, the start moves earlier by
				// DateRangeUtility.TimeZoneAllowance; with a one-hour allowance, a raw midnight
				// start gives 23:00 on the day before.
				return UseRawDateTime ? RawStartDate : RawStartDate.Subtract(DateRangeUtility.TimeZoneAllowance);
			}
		}

		public DateTime EndDate
		{
			get
			{
				// The end moves later by the same allowance, so the adjusted range is wider than
				// the raw range at both ends.
				return UseRawDateTime ? RawEndDate : RawEndDate.Add(DateRangeUtility.TimeZoneAllowance);
			}
		}

		public DateTime RawStartDate { get; private set; }

		public DateTime RawEndDate { get; private set; }

		public override string Value
		{
			get
			{
				if (DateRangeType == ReportDateRangeType.Custom)
				{
					// A custom range renders as type, start and end joined by "|", with the dates
					// in their default culture-dependent form; a named range renders as the
					// integer type alone, because its dates come from the factory.
					return string.Format("{0}{1}{2}{1}{3}", (int)DateRangeType, "|", RawStartDate, RawEndDate);
				}

				return string.Format("{0}", (int)DateRangeType);
			}
			protected set
			{
				// A null value falls back to ThisMonthToDate and takes that range's dates from the
				// factory.
				if (value == null)
				{
					DateRangeType = ReportDateRangeType.ThisMonthToDate;
					var dateTimeRange = DateTimeRangeFactory.Create(DateRangeType);

					RawStartDate = dateTimeRange.StartDateTime;
					RawEndDate = dateTimeRange.EndDateTime;

					return;
				}

				string[] valueArray = value.Split(SeperatorArray);
				// The first part is converted to the integer type; if the conversion yields null,
				// .Value throws InvalidOperationException.
				DateRangeType = (ReportDateRangeType)TextConverter.ToNullableInt32(valueArray[0]).Value;

				if (DateRangeType == ReportDateRangeType.Custom)
				{
					// A custom value needs exactly three parts, type then start then end, and
					// DateTime.Parse reads both dates under the current culture.
					Asserter.Assert(valueArray.Length == 3, "Invalid value passed to DateRangeParameter: " + value);

					RawStartDate = DateTime.Parse(valueArray[1]);
					RawEndDate = DateTime.Parse(valueArray[2]);
				}
				else
				{
					// A named range must arrive as the integer alone; its dates are recomputed
					// from the factory.
					Asserter.Assert(valueArray.Length == 1, "Invalid value passed to DateRangeParameter: " + value);
					var dateTimeRange = DateTimeRangeFactory.Create(DateRangeType);
					RawStartDate = dateTimeRange.StartDateTime;
					RawEndDate = dateTimeRange.EndDateTime;
				}
			}
		}

		#endregion Properties

		#region Xml Archiving

		private static class XmlTag
		{
			public const string Root = "dateRangeReportViewParameter";
			public const string UseRawDateTime = "useRawDateTime";
			public const string DateRangeType = "dateRangeType";
			public const string StartDate = "startDate";
			public const string EndDate = "endDate";
		}

		public override string XmlTagRoot
		{
			get { return XmlTag.Root; }
		}

		public static string XmlRootTag
		{
			get { return XmlTag.Root; }
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Always call the base implemenation first (so we read in the standard custom element)
			base.ReadXml(xmlReader, versionNumber);

			// Read our own bespoke elements now
			UseRawDateTime = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.UseRawDateTime) ?? false;
			// Elements must be read in the order WriteXml writes them: the optional
			// useRawDateTime, then dateRangeType, then the two dates for Custom only.
			DateRangeType = (ReportDateRangeType)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.DateRangeType);
			if (DateRangeType == ReportDateRangeType.Custom)
			{
				RawStartDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.StartDate);
				RawEndDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDate);
			}
			else
			{
				// Named ranges are resolved from the factory at read time, because their dates are
				// not archived.
				var dateTimeRange = DateTimeRangeFactory.Create(DateRangeType);
				RawStartDate = dateTimeRange.StartDateTime;
				RawEndDate = dateTimeRange.EndDateTime;
			}
		}

		public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
		{
			// Always call the base implemenation first (so we write the standard custom element)
			base.WriteXml(xmlWriter, versionNumber);

			// Write our own bespoke element now
			if (UseRawDateTime)
			{
				// Written only when true; ReadXml treats a missing element as false.
				XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UseRawDateTime, true);
			}
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DateRangeType, (int)DateRangeType);
			if (DateRangeType == ReportDateRangeType.Custom)
			{
				// Dates are archived only for Custom, which matches the branch in ReadXml.
				XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StartDate, RawStartDate, XmlDateTimeSerializationMode.Unspecified);
				XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate, RawEndDate, XmlDateTimeSerializationMode.Unspecified);
			}
		}

		public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);

			// Report XML gets the enum's description rather than its number, and always both raw
			// dates without the time zone allowance, even for named ranges.
			XmlUtility.WriteRequiredElement(xmlWriter, "dateRangeType", EnumUtility.GetDescription(DateRangeType));
			XmlUtility.WriteRequiredElement(xmlWriter, "startDate", RawStartDate, XmlDateTimeSerializationMode.Unspecified);
			XmlUtility.WriteRequiredElement(xmlWriter, "endDate", RawEndDate, XmlDateTimeSerializationMode.Unspecified);
		}

		#endregion Xml Archiving
	}
}
