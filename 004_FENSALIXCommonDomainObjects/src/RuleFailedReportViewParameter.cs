namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// A rule failed report parameter.
    /// </summary>
    public sealed class RuleFailedReportViewParameter : ReportViewParameterBase
    {
        /// <summary>
        /// Gets or sets the rule failed.
        /// </summary>
        public CentralReviewAuditSubType? RuleFailed
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override string Value
        {
            get
            {
                // A missing value stays null rather than becoming an empty string, so callers can
                // tell "all rule types" apart from a chosen one.
                return (!this.RuleFailed.HasValue) ? null : string.Format("{0}", this.RuleFailed);
            }

            protected set
            {
                // A null value leaves RuleFailed untouched instead of clearing it, so a
                // constructor passing null keeps the default of no selection.
                if (value != null)
                {
                    // Enum.Parse accepts the member name written by the getter and also a numeric
                    // text; text matching neither throws.
                    this.RuleFailed = (CentralReviewAuditSubType)Enum.Parse(typeof(CentralReviewAuditSubType), value);
                }
            }
        }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the RuleFailedReportViewParameter class.
        /// </summary>
        public RuleFailedReportViewParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RuleFailedReportViewParameter class.
        /// </summary>
        /// <param name="id">The report id.
        /// </param>
        /// <param name="reportID">The report template id.
        /// </param>
        /// <param name="displayName">The display name.
        /// </param>
        /// <param name="displayIndex">The display index.
        /// </param>
        /// <param name="isEditable">A value indicating whether editable.
        /// </param>
        /// <param name="isValueNotSet">A value indicating whether value not set.
        /// </param>
        /// <param name="isExpanded">A value indicating whether expanded.
        /// </param>
        /// <param name="value">The value.
        /// </param>
        public RuleFailedReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isValueNotSet, bool isExpanded, string value)
            : base(id, reportID, ReportParameterType.RuleFailed, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            // The base constructor runs first, so the parameter type and display settings are set
            // before the text value is parsed.
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the RuleFailedReportViewParameter class.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="reportID">
        /// The report id.
        /// </param>
        /// <param name="displayName">
        /// The display name.
        /// </param>
        /// <param name="displayIndex">
        /// The display index.
        /// </param>
        /// <param name="isEditable">
        /// The is editable.
        /// </param>
        /// <param name="isExpanded">
        /// The is expanded.
        /// </param>
        /// <param name="isValueNotSet">
        /// The is value not set.
        /// </param>
        /// <param name="ruleFailed">
        /// The rule failed.
        /// </param>
        public RuleFailedReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, CentralReviewAuditSubType? ruleFailed)
            : base(id, reportID, ReportParameterType.RuleFailed, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.RuleFailed = ruleFailed;
        }
        #endregion

        private static class XmlTag
        {
            public const string Root = "ruleFailedReportViewParameter";
            public const string RuleFailed = "ruleFailed";
        }

        /// <summary>
        /// Gets the xml root tag
        /// </summary>
        public static string XmlRootTag
        {
            get
            {
                return XmlTag.Root;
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
            // The element is optional; when it is absent RuleFailed is read back as null, matching
            // WriteOptionalElement skipping a null value.
            this.RuleFailed = XmlUtility.ReadOptionalElementAsEnumName<CentralReviewAuditSubType>(xmlReader, XmlTag.RuleFailed);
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
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.RuleFailed, this.RuleFailed);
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
            // The report shows the enum description rather than its name, and "All" when no rule
            // type is chosen.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.RuleFailed, this.RuleFailed.HasValue ? EnumUtility.GetDescription(this.RuleFailed.Value) : "All");
        }
        #endregion
    }
}
