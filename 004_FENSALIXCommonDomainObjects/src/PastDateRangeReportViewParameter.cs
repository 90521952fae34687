namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// A past date range report parameter.
    /// </summary>
    public sealed class PastDateRangeReportViewParameter : ReportViewParameterBase, IDateTimeWithAllowanceParameter
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the PastDateRangeReportViewParameter class.
        /// </summary>
        public PastDateRangeReportViewParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PastDateRangeReportViewParameter class.
        /// </summary>
        /// <param name="id">The ReportViewParameter's id.
        /// </param>
        /// <param name="reportID">The report's id.
        /// </param>
        /// <param name="displayName">The display name of the parameter.
        /// </param>
        /// <param name="displayIndex">The display index.
        /// </param>
        /// <param name="isEditable">Whether editable.
        /// </param>
        /// <param name="isExpanded">Whether expanded.
        /// </param>
        /// <param name="isValueNotSet">Whether value has been set or not.
        /// </param>
        /// <param name="value">Value about to set.
        /// </param>
        public PastDateRangeReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value)
            : base(id, reportID, ReportParameterType.PastDateRange, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the PastDateRangeReportViewParameter class.
        /// This constructor should be use if the type is not custom.
        /// </summary>
        /// <param name="id">The ReportViewParameter's id.
        /// </param>
        /// <param name="reportID">The report's id.
        /// </param>
        /// <param name="displayName">The display name of the parameter.
        /// </param>
        /// <param name="displayIndex">The display index.
        /// </param>
        /// <param name="isEditable">Whether editable.
        /// </param>
        /// <param name="isExpanded">Whether expanded.
        /// </param>
        /// <param name="isValueNotSet">Whether value has been set or not.
        /// </param>
        /// <param name="pastDateRangeType">The past date range type.
        /// </param>
        public PastDateRangeReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            ReportPastDateRangeType pastDateRangeType)
            : base(id, reportID, ReportParameterType.PastDateRange, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            Asserter.Assert(
                pastDateRangeType != ReportPastDateRangeType.Custom,
                "Must provide start and end dates when using a custom date range");

            this.PastDateRangeType = pastDateRangeType;
            // The range is computed from the type at construction time, so a saved built-in range
            // stays relative to when it is loaded.
            DateTimeRange range = PastDateTimeRangeFactory.Create(PastDateRangeType);
            RawStartDate = range.StartDateTime;
            RawEndDate = range.EndDateTime;
        }

        /// <summary>
        /// Initializes a new instance of the PastDateRangeReportViewParameter class.
        /// This constructor should be use if the type is custom.
        /// </summary>
        /// <param name="id">The ReportViewParameter's id.
        /// </param>
        /// <param name="reportID">The report's id.
        /// </param>
        /// <param name="displayName">The display name of the parameter.
        /// </param>
        /// <param name="displayIndex">The display index.
        /// </param>
        /// <param name="isEditable">Whether editable.
        /// </param>
        /// <param name="isExpanded">Whether expanded.
        /// </param>
        /// <param name="isValueNotSet">Whether value has been set or not.
        /// </param>
        /// <param name="pastDateRangeType">The past date range type.
        /// </param>
        /// <param name="startDate">The start date.
        /// </param>
        /// <param name="endDate">The end date.
        /// </param>
        public PastDateRangeReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            ReportPastDateRangeType pastDateRangeType,
            DateTime startDate,
            DateTime endDate)
            : base(id, reportID, ReportParameterType.PastDateRange, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            // Start and end dates may be given only for the custom type; built-in types always
            // take them from the factory.
            Asserter.Assert(
                pastDateRangeType == ReportPastDateRangeType.Custom,
                "Cannot provide start and end dates when not using a custom date range");

            PastDateRangeType = pastDateRangeType;
            RawStartDate = startDate;
            RawEndDate = endDate;
        }

        #endregion

        #region IDateTimeWithAllowanceParameter Members
        /// <summary>
        /// Gets or sets a value indicating whether to indicate if to use raw datetime without modification.
        /// </summary>
        public bool UseRawDateTime { get; set; }
        #endregion

        /// <summary>
        /// Gets PastDateRangeType.
        /// </summary>
        public ReportPastDateRangeType PastDateRangeType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets StartDate.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // The allowance widens the range: the start moves earlier by TimeZoneAllowance.
                return UseRawDateTime ? RawStartDate : RawStartDate.Subtract(DateRangeUtility.TimeZoneAllowance);
            }
        }

        /// <summary>
        /// Gets EndDate.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                // The end moves later by the same allowance, so both ends are widened by the same
                // amount.
                return UseRawDateTime ? RawEndDate : RawEndDate.Add(DateRangeUtility.TimeZoneAllowance);
            }
        }

        /// <summary>
        /// Gets RawStartDate.
        /// </summary>
        public DateTime RawStartDate
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets RawEndDate.
        /// </summary>
        public DateTime RawEndDate
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the Value.
        /// </summary>
        public override string Value
        {
            get
            {
                if (PastDateRangeType != ReportPastDateRangeType.Custom)
                {
                    // A built-in type stores only its number and gets its dates again when read.
                    return string.Format("{0}", (int)PastDateRangeType);
                }
                else
                {
                    // A custom range is stored as type, start and end joined by "|", with the
                    // dates in the current culture's format.
                    return string.Format("{0}{1}{2}{1}{3}", (int)PastDateRangeType, "|", RawStartDate, RawEndDate);
                }
            }

            protected set
            {
                if (value == null)
                {
                    // With no value the range falls back to ThisMonthToYesterday, with its bounds
                    // computed at once.
                    PastDateRangeType = ReportPastDateRangeType.ThisMonthToYesterday;
                    DateTimeRange range = PastDateTimeRangeFactory.Create(PastDateRangeType);
                    RawStartDate = range.StartDateTime;
                    RawEndDate = range.EndDateTime;
                }
                else
                {
                    string[] valueStringArray = value.Split(SeperatorArray);
                    // The first piece must parse as a number, or .Value on the missing result
                    // throws.
                    PastDateRangeType = (ReportPastDateRangeType)TextConverter.ToNullableInt32(valueStringArray[0]).Value;

                    if (PastDateRangeType != ReportPastDateRangeType.Custom)
                    {
                        // Built-in types must carry no dates; any extra piece fails the assertion.
                        Asserter.Assert(valueStringArray.Length == 1, "Invalid value passed to PastDateRangeParameter: " + value);
                        DateTimeRange range = PastDateTimeRangeFactory.Create(PastDateRangeType);
                        RawStartDate = range.StartDateTime;
                        RawEndDate = range.EndDateTime;
                    }
                    else
                    {
                        // A custom range needs exactly three pieces: type, start and end.
                        Asserter.Assert(valueStringArray.Length == 3, "Invalid value passed to PastDateRangeParameter: " + value);
                        RawStartDate = DateTime.Parse(valueStringArray[1]);
                        RawEndDate = DateTime.Parse(valueStringArray[2]);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the xml tag root.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Gets the xml root tag.
        /// </summary>
        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        #region Methods ( 3 )
        /// <summary>
        /// Overrides ReadXml.
        /// </summary>
        /// <param name="xmlReader">
        /// The xml Reader.
        /// </param>
        /// <param name="versionNumber">
        /// The version Number.
        /// </param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // A missing flag means false, the counterpart of WriteXml leaving it out when false.
            this.UseRawDateTime = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.UseRawDateTime) ?? false;
            // The type is read first because it decides whether start and end elements follow.
            this.PastDateRangeType = (ReportPastDateRangeType)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PastDateRangeType);
            
            if (this.PastDateRangeType != ReportPastDateRangeType.Custom)
            {
                DateTimeRange range = PastDateTimeRangeFactory.Create(PastDateRangeType);
                RawStartDate = range.StartDateTime;
                RawEndDate = range.EndDateTime;
            }
            else
            {
                // Start must be read before end, in the order WriteXml writes them.
                this.RawStartDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.StartDate);
                this.RawEndDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.EndDate);
            }
        }

        /// <summary>
        /// Overrides WriteXml.
        /// </summary>
        /// <param name="xmlWriter">
        /// The xml Writer.
        /// </param>
        /// <param name="versionNumber">
        /// The version Number.
        /// </param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            // The flag is written only when set, so XML without it reads back as false.
            if (this.UseRawDateTime)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UseRawDateTime, this.UseRawDateTime);
            }
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PastDateRangeType, (int)this.PastDateRangeType);

            // Only the custom range stores its dates; other types recompute them on reading.
            if (this.PastDateRangeType == ReportPastDateRangeType.Custom)
            {
                //// We don't store the unspecifid mode so the raw datetime will appear as Local but will be Utc
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StartDate, this.RawStartDate, XmlDateTimeSerializationMode.Unspecified);
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate, this.RawEndDate, XmlDateTimeSerializationMode.Unspecified);
            }
        }

        /// <summary>
        /// Overrides WriteReportXml.
        /// </summary>
        /// <param name="xmlWriter">
        /// The xml Writer.
        /// </param>
        /// <param name="valueProvider">
        /// The value Provider.
        /// </param>
        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", this.DisplayName);
            // The report receives the type description and always both dates, for every type,
            // unlike WriteXml.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PastDateRangeType, EnumUtility.GetDescription(this.PastDateRangeType));

            //// We don't store the unspecifid mode so the raw datetime will appear as Local but will be Utc
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.StartDate, this.RawStartDate, XmlDateTimeSerializationMode.Unspecified);
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.EndDate, this.RawEndDate, XmlDateTimeSerializationMode.Unspecified);
        }
        #endregion

        private static class XmlTag
        {
            public const string Root = "pastDateRangeReportViewParameter";
            public const string UseRawDateTime = "useRawDateTime";
            public const string PastDateRangeType = "pastDateRangeType";
            public const string StartDate = "startDate";
            public const string EndDate = "endDate";
        }
    }
}
