namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// A timecard paid status report parameter.
    /// </summary>
    public sealed class TimecardPaidStatusReportViewParameter : ReportViewParameterBase
    {
        /// <summary>
        /// Initializes a new instance of the TimecardPaidStatusReportViewParameter class.
        /// </summary>
        public TimecardPaidStatusReportViewParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimecardPaidStatusReportViewParameter class.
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
        public TimecardPaidStatusReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value)
            : base(id, reportID, ReportParameterType.PaidStatus, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the TimecardPaidStatusReportViewParameter class.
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
        /// <param name="timecardPaidStatus">The timecard paid status.
        /// </param>
        public TimecardPaidStatusReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            TimecardPaidStatus? timecardPaidStatus)
            : base(id, reportID, ReportParameterType.PaidStatus, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.TimecardPaidStatus = timecardPaidStatus;
        }

        /// <summary>
        /// Gets the Timecard paid status.
        /// </summary>
        public TimecardPaidStatus? TimecardPaidStatus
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
                // Formatting a null nullable gives an empty string, not null, so an unset status
                // round-trips through the setter as empty text and back to null.
                return string.Format("{0}", this.TimecardPaidStatus);
            }

            protected set
            {
                if (value == null)
                {
                    this.TimecardPaidStatus = null;
                }
                else
                {
                    // The stored text holds a single enum name; any separator in it makes more
                    // than one piece and fails the assertion below.
                    string[] timecardPaidStatusString = value.Split(SeperatorArray);
                    Asserter.Assert(timecardPaidStatusString.Length == 1, "Invalid value passed to TimecardPaidStatusReportViewParameter: " + value);

                    // An empty piece means no status was chosen, which is what the getter writes
                    // for null.
                    if (string.IsNullOrEmpty(timecardPaidStatusString[0]))
                    {
                        this.TimecardPaidStatus = null;
                    }
                    else
                    {
                        // ExplicitParse is used instead of a bare cast so that text naming no
                        // member of the enum is not accepted silently.
                        this.TimecardPaidStatus = EnumUtility.ExplicitParse<TimecardPaidStatus>(timecardPaidStatusString[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the Xml tag root.
        /// </summary>
        public override string XmlTagRoot
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Gets the Xml root tag
        /// </summary>
        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
            }
        }

        /// <summary>
        /// Method ReadXml.
        /// </summary>
        /// <param name="xmlReader">
        /// The xml Reader.
        /// </param>
        /// <param name="versionNumber">
        /// The version number.
        /// </param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);

            // The element is required here, unlike the optional element used by the rule and payer
            // parameters; an unset status is stored as an empty element.
            this.Value = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.Value);
        }

        /// <summary>
        /// Method WriteXml.
        /// </summary>
        /// <param name="xmlWriter">
        /// The xml Writer.
        /// </param>
        /// <param name="versionNumber">
        /// The version number.
        /// </param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, this.Value);
        }

        /// <summary>
        /// Method WriteReportXml.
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
            // The report gets the raw enum name, or empty text when unset, not a description or
            // "All".
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, this.Value);
        }

        private static class XmlTag
        {
            public const string Root = "timecardPaidStatusReportViewParameter";
            public const string Value = "enumValue";
        }
    }
}
