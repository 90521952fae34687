/*
 * Represents a report date range parameter typed by ReportDateRangeWithTomorrowType and resolved
 * through DateTimeRangeWithTomorrowFactory. The enum constructors and ReadXml set the range type
 * with its raw dates, taking them from the factory for named ranges and from explicit dates for
 * Custom. The Value setter, which OverrideParameterValue also reaches, parses the same
 * "|"-separated form that the getter produces. StartDate and EndDate widen the raw dates by a time
 * zone allowance unless UseRawDateTime is set, and both the archive XML and the report XML carry
 * the raw dates.
 */
using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;

namespace FENSALIX.Common.DomainObjects
{
	public sealed class DateRangeWithTomorrowReportViewParameter : ReportViewParameterBase, IDateTimeWithAllowanceParameter
	{
		#region Constructors

		public DateRangeWithTomorrowReportViewParameter()
		{
		}

		public DateRangeWithTomorrowReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpanded,
			bool isValueNotSet,
			string value)
			: base(id, reportID, ReportParameterType.DateRangeWithTomorrow, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
		{
			Value = value;
		}

		public DateRangeWithTomorrowReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpanded,
			bool isValueNotSet,
			ReportDateRangeWithTomorrowType dateRangeType)
			: base(id, reportID, ReportParameterType.DateRangeWithTomorrow, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
		{
			// A named range takes its dates from the factory, so a Custom type here would have no
			// dates and is rejected.
			Asserter.Assert(dateRangeType != ReportDateRangeWithTomorrowType.Custom, "Must provide start and end dates when using a custom date range");

			DateRangeType = dateRangeType;
			var dateTimeRange = DateTimeRangeWithTomorrowFactory.Create(DateRangeType);
			RawStartDate = dateTimeRange.StartDateTime;
			RawEndDate = dateTimeRange.EndDateTime;
		}

		public DateRangeWithTomorrowReportViewParameter(
			int? id,
			int reportID,
			string displayName,
			short displayIndex,
			bool isEditable,
			bool isExpanded,
			bool isValueNotSet,
			ReportDateRangeWithTomorrowType dateRangeType,
			DateTime startDate,
			DateTime endDate)
			: base(id, reportID, ReportParameterType.DateRangeWithTomorrow, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
		{
			// Explicit dates are accepted only with the Custom type.
			Asserter.Assert(dateRangeType == ReportDateRangeWithTomorrowType.Custom, "Cannot provide start and end dates when not using a custom date range");

			DateRangeType = dateRangeType;
			RawStartDate = startDate;
			RawEndDate = endDate;
		}

		#endregion Constructors

		#region Properties

		public bool UseRawDateTime { get; set; }

		public ReportDateRangeWithTomorrowType DateRangeType { get; private set; }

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
				if (DateRangeType == ReportDateRangeWithTomorrowType.Custom)
				{
					// A custom range renders as type, start and end joined by "|", with default
					// culture-dependent date formatting; any other type renders as the integer
					// type alone.
					return string.Format("{0}{1}{2}{1}{3}", (int)DateRangeType, "|", RawStartDate, RawEndDate);
				}

				return string.Format("{0}", (int)DateRangeType);
			}
			protected set
			{
				if (value == null)
				{
					// A null value selects ThisMonthToDate and takes its dates from the factory.
					DateRangeType = ReportDateRangeWithTomorrowType.ThisMonthToDate;
					var dateTimeRange = DateTimeRangeWithTomorrowFactory.Create(DateRangeType);

					RawStartDate = dateTimeRange.StartDateTime;
					RawEndDate = dateTimeRange.EndDateTime;

					return;
				}

				string[] valueArray = value.Split(SeperatorArray);
				// The first part is converted to the integer type; if the conversion yields null,
				// .Value throws InvalidOperationException.
				DateRangeType = (ReportDateRangeWithTomorrowType)TextConverter.ToNullableInt32(valueArray[0]).Value;

				if (DateRangeType == ReportDateRangeWithTomorrowType.Custom)
				{
					// Custom needs exactly three parts, and DateTime.Parse reads both dates under
					// the current culture.
					Asserter.Assert(valueArray.Length == 3, "Invalid value passed to DateRangeParameter: " + value);

					RawStartDate = DateTime.Parse(valueArray[1]);
					RawEndDate = DateTime.Parse(valueArray[2]);
				}
				else
				{
					// Any other type must arrive as the integer alone, with no date parts.
					Asserter.Assert(valueArray.Length == 1, "Invalid value passed to DateRangeParameter: " + value);
				}
			}
		}

		#endregion Properties

		#region Xml Archiving

		private static class XmlTag
		{
			public const string Root = "dateRangeWithTomorrowReportViewParameter";

			public const string UseRawDateTime = "useRawDateTime";
			/// <summary>
			/// ReadXml and WriteXml archive the type under this "dateRangeType" name, the same
			/// element name the plain date range parameter uses.
			/// </summary>
			public const string DateRangeType_OLD = "dateRangeType";
			public const string DateRangeType = "dateRangeWithTomorrowType";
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

		/// <summary>
		/// Gives outside callers a public route to the protected Value setter, with the same
		/// parsing rules and the same null fallback.
		/// </summary>
		public void OverrideParameterValue(string paramValue)
		{
			Value = paramValue;
		}

		public override void ReadXml(XmlReader xmlReader, int versionNumber)
		{
			// Always call the base implemenation first (so we read in the standard custom element)
			base.ReadXml(xmlReader, versionNumber);

			// Read our own bespoke elements now
			UseRawDateTime = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.UseRawDateTime) ?? false;
			// Read order must match WriteXml: the optional useRawDateTime (missing means false),
			// then the type, then start and end only for Custom.
			DateRangeType = (ReportDateRangeWithTomorrowType)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.DateRangeType_OLD);
			if (DateRangeType == ReportDateRangeWithTomorrowType.Custom)
			{
				RawStartDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.StartDate);
				RawEndDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDate);
			}
			else
			{
				// Named ranges are resolved from the factory at read time, because their dates are
				// never archived.
				DateTimeRange dateTimeRange = DateTimeRangeWithTomorrowFactory.Create(DateRangeType);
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
				// Written only when true; the optional read turns a missing element back into
				// false.
				XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UseRawDateTime, true);
			}
			XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.DateRangeType_OLD, (int)DateRangeType);
			if (DateRangeType == ReportDateRangeWithTomorrowType.Custom)
			{
				// Only Custom ranges archive their dates, which matches the branch in ReadXml.
				XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StartDate, RawStartDate, XmlDateTimeSerializationMode.Unspecified);
				XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate, RawEndDate, XmlDateTimeSerializationMode.Unspecified);
			}
		}

		public override void WriteReportXml(System.Xml.XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
		{
			XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);

			// Report XML uses the enum's description rather than its number, and writes the raw
			// dates for every type, without the allowance.
			XmlUtility.WriteRequiredElement(xmlWriter, "dateRangeWithTomorrowType", EnumUtility.GetDescription(DateRangeType));
			XmlUtility.WriteRequiredElement(xmlWriter, "startDate", RawStartDate, XmlDateTimeSerializationMode.Unspecified);
			XmlUtility.WriteRequiredElement(xmlWriter, "endDate", RawEndDate, XmlDateTimeSerializationMode.Unspecified);
		}

		#endregion Xml Archiving
	}
}
