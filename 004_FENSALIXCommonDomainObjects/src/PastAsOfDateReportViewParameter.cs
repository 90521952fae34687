namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// A past as of date report parameter.
    /// </summary>
    public sealed class PastAsOfDateReportViewParameter : ReportViewParameterBase, IDateTimeWithAllowanceParameter
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the PastAsOfDateReportViewParameter class.
        /// </summary>
        public PastAsOfDateReportViewParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PastAsOfDateReportViewParameter class.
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
        public PastAsOfDateReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value)
            : base(id, reportID, ReportParameterType.PastAsOfDate, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the PastAsOfDateReportViewParameter class.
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
        /// <param name="pastAsOfDateType">The past as of date type.
        /// </param>
        public PastAsOfDateReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            PastAsOfDateType pastAsOfDateType)
            : base(id, reportID, ReportParameterType.PastAsOfDate, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            // Only the built-in types can compute their own date; a custom type must go through
            // the constructor that takes a date.
            Asserter.Assert(
                pastAsOfDateType != PastAsOfDateType.Custom,
                "Must provide date when using a custom date range");

            this.PastAsOfDateType = pastAsOfDateType;
            // The date is worked out once here from the type, so it reflects the moment of
            // construction, not the moment of use.
            this.RawDate = PastAsOfDateFactory.Create(this.PastAsOfDateType);
        }

        /// <summary>
        /// Initializes a new instance of the PastAsOfDateReportViewParameter class.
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
        /// <param name="pastAsOfDateType">The past as of date type.
        /// </param>
        /// <param name="date">The date.  
        /// </param>
        public PastAsOfDateReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            PastAsOfDateType pastAsOfDateType,
            DateTime date)
            : base(id, reportID, ReportParameterType.PastAsOfDate, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            // A date can be given only for the custom type; other types always derive theirs from
            // the factory.
            Asserter.Assert(
                pastAsOfDateType == PastAsOfDateType.Custom,
                "Cannot provide date when not using a custom date range");

            this.PastAsOfDateType = pastAsOfDateType;
            this.RawDate = date;
        }
        #endregion

        #region IDateTimeWithAllowanceParameter Members
        /// <summary>
        /// Gets or sets a value indicating whether to indicate if to use raw datetime without modification.
        /// </summary>
        public bool UseRawDateTime { get; set; }
        #endregion

        /// <summary>
        /// Gets the past as of date type.
        /// </summary>
        public PastAsOfDateType PastAsOfDateType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the past as of date.
        /// </summary>
        public DateTime Date
        {
            get
            {
                // Unless raw time is asked for, the allowance is taken off, so the as-of date
                // moves earlier by TimeZoneAllowance.
                return this.UseRawDateTime ? this.RawDate : this.RawDate.Subtract(DateRangeUtility.TimeZoneAllowance);
            }
        }

        /// <summary>
        /// Gets the raw past as of date.
        /// </summary>
        public DateTime RawDate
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
                if (this.PastAsOfDateType != PastAsOfDateType.Custom)
                {
                    // A built-in type stores only its number; its date is recomputed on reading,
                    // so a saved relative date stays relative.
                    return string.Format("{0}", (int)this.PastAsOfDateType);
                }
                else
                {
                    // A custom value is stored as the type number, "|", and the date in the
                    // current culture's format, which DateTime.Parse reads back.
                    return string.Format("{0}{1}{2}", (int)this.PastAsOfDateType, "|", this.RawDate);
                }
            }

            protected set
            {
                if (value == null)
                {
                    // With no value the parameter falls back to Yesterday, with its date computed
                    // at once.
                    this.PastAsOfDateType = PastAsOfDateType.Yesterday;
                    this.RawDate = PastAsOfDateFactory.Create(this.PastAsOfDateType);
                }
                else
                {
                    string[] valueStringArray = value.Split(SeperatorArray);
                    // The first piece must be a number; non-numeric or empty text leaves no value
                    // and throws on .Value.
                    this.PastAsOfDateType = (PastAsOfDateType)TextConverter.ToNullableInt32(valueStringArray[0]).Value;

                    if (this.PastAsOfDateType != PastAsOfDateType.Custom)
                    {
                        // Built-in types must carry no date; extra pieces fail the assertion.
                        Asserter.Assert(valueStringArray.Length == 1, "Invalid value passed to PastAsOfDateParameter: " + value);
                        this.RawDate = PastAsOfDateFactory.Create(this.PastAsOfDateType);
                    }
                    else
                    {
                        // A custom type needs exactly two pieces, the type and the date.
                        Asserter.Assert(valueStringArray.Length == 2, "Invalid value passed to PastAsOfDateParameter: " + value);
                        this.RawDate = DateTime.Parse(valueStringArray[1]);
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
            // A missing useRawDateTime element means false, matching WriteXml writing it only when
            // true.
            this.UseRawDateTime = XmlUtility.ReadOptionalElementAsBoolean(xmlReader, XmlTag.UseRawDateTime) ?? false;
            // The type must be read before the date, since it decides whether a date element
            // follows.
            this.PastAsOfDateType = (PastAsOfDateType)XmlUtility.ReadRequiredElementAsInt32(xmlReader, XmlTag.PastAsOfDateType);
            
            if (this.PastAsOfDateType != PastAsOfDateType.Custom)
            {
                this.RawDate = PastAsOfDateFactory.Create(this.PastAsOfDateType);
            }
            else
            {
                // Only the custom type reads a stored date; other types recompute theirs, so no
                // date element is expected for them.
                this.RawDate = XmlUtility.ReadRequiredElementAsDateTime(xmlReader, XmlTag.Date);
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

            // The flag is written only when true, keeping XML for the common case unchanged.
            if (this.UseRawDateTime)
            {
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.UseRawDateTime, this.UseRawDateTime);
            }

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PastAsOfDateType, (int)this.PastAsOfDateType);
            
            if (this.PastAsOfDateType == PastAsOfDateType.Custom)
            {
                //// We don't store the unspecifid mode so the raw datetime will appear as Local but will be Utc
                XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Date, this.RawDate, XmlDateTimeSerializationMode.Unspecified);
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

            // The report gets the description of the type and, unlike WriteXml, always the date,
            // whatever the type.
            XmlUtility.WriteRequiredElement(
                xmlWriter, 
                XmlTag.PastAsOfDateType,
                EnumUtility.GetDescription(this.PastAsOfDateType));

            //// We don't store the unspecifid mode so the raw datetime will appear as Local but will be Utc
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Date, this.RawDate, XmlDateTimeSerializationMode.Unspecified);
        }
        #endregion

        private static class XmlTag
        {
            public const string Root = "pastAsOfDateReportViewParameter";
            public const string UseRawDateTime = "useRawDateTime";
            public const string PastAsOfDateType = "pastAsOfDateType";
            public const string Date = "date";
        }
    }
}
