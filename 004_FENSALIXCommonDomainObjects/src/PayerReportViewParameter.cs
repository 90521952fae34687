namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;

    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// A payer report parameter.
    /// </summary>
    public sealed class PayerReportViewParameter : ReportViewParameterBase
    {
        /// <summary>
        /// Initializes a new instance of the PayerReportViewParameter class.
        /// </summary>
        public PayerReportViewParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PayerReportViewParameter class.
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
        /// <param name="value">
        /// The value.
        /// </param>
        public PayerReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.Payer, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the PayerReportViewParameter class.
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
        /// <param name="payerType">
        /// The payer type.
        /// </param>
        public PayerReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, RepairOrderPayerTypeWithUnknown? payerType)
            : base(id, reportID, ReportParameterType.Payer, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.PayerType = payerType;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public override string Value
        {
            get
            {
                // Null is returned for an unset payer instead of empty text, so the string
                // constructor can pass it straight back.
                return (!this.PayerType.HasValue) ? null : string.Format("{0}", this.PayerType);
            }
            protected set
            {
                // A null value leaves PayerType as it is; only non-null text replaces it.
                if (value != null)
                {
                    // Enum.Parse takes a member name or number and throws on other text, including
                    // empty text.
                    this.PayerType = (RepairOrderPayerTypeWithUnknown)Enum.Parse(typeof(RepairOrderPayerTypeWithUnknown), value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the payer type.
        /// </summary>
        public RepairOrderPayerTypeWithUnknown? PayerType
        {
            get;
            set;
        }

        private static class XmlTag
        {
            public const string Root = "payerReportViewParameter";
            public const string PayerType = "payerType";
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
            // When the element is missing PayerType becomes null, the counterpart of
            // WriteOptionalElement leaving out a null value.
            this.PayerType = XmlUtility.ReadOptionalElementAsEnumName<RepairOrderPayerTypeWithUnknown>(xmlReader, XmlTag.PayerType);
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
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.PayerType, this.PayerType);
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
            // The report shows the payer description, or "All" when no payer type is set.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.PayerType, this.PayerType.HasValue ? EnumUtility.GetDescription(this.PayerType.Value) : "All");
        }

        #endregion
    }
}
