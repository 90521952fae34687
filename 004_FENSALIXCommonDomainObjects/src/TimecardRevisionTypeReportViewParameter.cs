namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// A timecard revision type report parameter.
    /// </summary>
    public sealed class TimecardRevisionTypeReportViewParameter : ReportViewParameterBase
    {
        /// <summary>
        /// Initializes a new instance of the TimecardRevisionTypeReportViewParameter class.
        /// </summary>
        public TimecardRevisionTypeReportViewParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimecardRevisionTypeReportViewParameter class.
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
        public TimecardRevisionTypeReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value)
            : base(id, reportID, ReportParameterType.RevisionType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the TimecardRevisionTypeReportViewParameter class.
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
        /// <param name="timecardRevision">The timecard revision type.
        /// </param>
        public TimecardRevisionTypeReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            TimecardRevision? timecardRevision)
            : base(id, reportID, ReportParameterType.RevisionType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.TimecardRevision = timecardRevision;
        }

        /// <summary>
        /// Gets the Timecard revision type.
        /// </summary>
        public TimecardRevision? TimecardRevision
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
                // An unset revision formats as an empty string, which the setter maps back to
                // null.
                return string.Format("{0}", this.TimecardRevision);
            }

            protected set
            {
                if (value == null)
                {
                    this.TimecardRevision = null;
                }
                else
                {
                    // Exactly one piece is expected; text holding a separator fails the assertion.
                    string[] timecardPaidStatusString = value.Split(SeperatorArray);
                    Asserter.Assert(timecardPaidStatusString.Length == 1, "Invalid value passed to TimecardRevisionTypeReportViewParameter: " + value);

                    // Empty text stands for no revision type chosen.
                    if (string.IsNullOrEmpty(timecardPaidStatusString[0]))
                    {
                        this.TimecardRevision = null;
                    }
                    else
                    {
                        // Parsing goes through ExplicitParse so an unknown name is not taken as a
                        // valid revision.
                        this.TimecardRevision = EnumUtility.ExplicitParse<TimecardRevision>(timecardPaidStatusString[0]);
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

            // The value is read through the Value setter, so the same empty and separator rules
            // apply to XML as to stored text.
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
            // The report receives the enum name or empty text, with no "All" wording for an unset
            // value.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, this.Value);
        }

        private static class XmlTag
        {
            public const string Root = "timecardRevisionTypeReportViewParameter";
            /// <summary>
            /// This tag is shared in name with the other enum parameters; only the root tag tells
            /// them apart.
            /// </summary>
            public const string Value = "enumValue";
        }
    }
}
