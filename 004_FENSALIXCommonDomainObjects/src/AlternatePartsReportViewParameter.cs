namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// An alternate parts report parameter.
    /// </summary>
    public sealed class AlternatePartsReportViewParameter : ReportViewParameterBase
    {
        /// <summary>
        /// Initializes a new instance of the AlternatePartsReportViewParameter class.
        /// </summary>
        public AlternatePartsReportViewParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AlternatePartsReportViewParameter class.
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
        public AlternatePartsReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value)
            : base(id, reportID, ReportParameterType.AlternateParts, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the AlternatePartsReportViewParameter class.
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
        /// <param name="vendorType">The type of the vendor.
        /// </param>
        public AlternatePartsReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            VendorType? vendorType)
            : base(id, reportID, ReportParameterType.AlternateParts, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.VendorType = vendorType;
        }

        /// <summary>
        /// Gets the type of the vendor.
        /// </summary>
        public VendorType? VendorType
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
                // An unset vendor type formats as empty text, and the setter maps that back to
                // null.
                return string.Format("{0}", this.VendorType);
            }

            protected set
            {
                if (value == null)
                {
                    this.VendorType = null;
                }
                else
                {
                    // Only one piece is allowed; text containing a separator fails the assertion.
                    string[] vendorTypeString = value.Split(SeperatorArray);
                    Asserter.Assert(vendorTypeString.Length == 1, "Invalid value passed to AlternatePartsReportViewParameter: " + value);

                    // Empty text stands for no vendor type chosen.
                    if (string.IsNullOrEmpty(vendorTypeString[0]))
                    {
                        this.VendorType = null;
                    }
                    else
                    {
                        // ExplicitParse keeps a name that is not a VendorType member from being
                        // stored.
                        this.VendorType = EnumUtility.ExplicitParse<VendorType>(vendorTypeString[0]);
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

            // The element is named by the VendorType tag, whose text is "enumValue", the same
            // element name the other enum parameters use.
            this.Value = XmlUtility.ReadRequiredElement(xmlReader, XmlTag.VendorType);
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

            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorType, this.Value);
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
            // The report gets the vendor type name, or empty text when unset.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.VendorType, this.Value);
        }

        private static class XmlTag
        {
            public const string Root = "alternatePartsReportViewParameter";
            public const string VendorType = "enumValue";
        }
    }
}
