namespace FENSALIX.Common.DomainObjects
{
    using System;
    using System.Xml;
    using FENSALIX.Framework;
    using FENSALIX.Framework.Xml;

    /// <summary>
    /// A services report parameter.
    /// </summary>
    public sealed class ServicesReportViewParameter : ReportViewParameterBase
    {
        /// <summary>
        /// Initializes a new instance of the ServicesReportViewParameter class.
        /// </summary>
        public ServicesReportViewParameter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ServicesReportViewParameter class.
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
        public ServicesReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            string value)
            : base(id, reportID, ReportParameterType.Services, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the ServicesReportViewParameter class.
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
        /// <param name="vendorServices">The services.
        /// </param>
        public ServicesReportViewParameter(
            int? id,
            int reportID,
            string displayName,
            short displayIndex,
            bool isEditable,
            bool isExpanded,
            bool isValueNotSet,
            VendorServices? vendorServices)
            : base(id, reportID, ReportParameterType.Services, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.VendorServices = vendorServices;
        }

        /// <summary>
        /// Gets the services.
        /// </summary>
        public VendorServices? VendorServices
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
                // Null VendorServices formats as empty text, which the setter turns back into
                // null.
                return string.Format("{0}", this.VendorServices);
            }

            protected set
            {
                if (value == null)
                {
                    this.VendorServices = null;
                }
                else
                {
                    // The stored text must be one piece; a separator inside it fails the
                    // assertion.
                    string[] vendorServicesString = value.Split(SeperatorArray);
                    Asserter.Assert(vendorServicesString.Length == 1, "Invalid value passed to ServicesReportViewParameter: " + value);

                    // Empty text means no service was chosen.
                    if (string.IsNullOrEmpty(vendorServicesString[0]))
                    {
                        this.VendorServices = null;
                    }
                    else
                    {
                        // ExplicitParse is used so that a name outside VendorServices is not
                        // stored as a service.
                        this.VendorServices = EnumUtility.ExplicitParse<VendorServices>(vendorServicesString[0]);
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
        /// Gets the Xml root tag.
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

            // Reading goes through the Value setter, so XML text obeys the same parsing rules as
            // stored text.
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
            // The report shows the enum name, or empty text when no service is set.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.Value, this.Value);
        }

        private static class XmlTag
        {
            public const string Root = "servicesReportViewParameter";
            public const string Value = "enumValue";
        }
    }
}
