using System;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;
using System.Xml;

namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// Provides data for Report Parameter WorkfileEndType
    /// </summary>
    public sealed class WorkfileEndTypeReportViewParameter : ReportViewParameterBase
    {
        #region XmlTag class
        /// <summary>
        /// XmlTag for WorkfileEndTypeReportViewParameter
        /// </summary>
        private static class XmlTag
        {
            public const string Root = "workfileEndTypeReportViewParameter";
            public const string WorkfileEndType = "workfileEndType";
        } 
        #endregion

        /// <summary>
        /// Default construction
        /// </summary>
        public WorkfileEndTypeReportViewParameter()
            : base() { }

        /// <summary>
        /// Construction using a string value.
        /// </summary>
        public WorkfileEndTypeReportViewParameter(int? id, int reportID, string displayName, short displayIndex,
            bool isEditable, bool isExpanded, bool isValueNotSet, string value)
            : base(id, reportID, ReportParameterType.WorkfileEndType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            // Routed through the Value setter, so a null or empty string leaves WorkfileEndType at
            // its default instead of failing to parse.
            Value = value;
        }

        /// <summary>
        /// Construction using WorkfileEndType
        /// </summary>
        public WorkfileEndTypeReportViewParameter(int? id, int reportID, string displayName, short displayIndex,
            bool isEditable, bool isExpanded, bool isValueNotSet, WorkfileEndType workfileEndType)
            : base(id, reportID, ReportParameterType.WorkfileEndType, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            WorkfileEndType = workfileEndType;
        }

        /// <summary>
        /// Gets and sets the Workfile End Type as a string.
        /// </summary>
        public override string Value
        {
            get
            {
                // Yields the enum member name, the same text the Value setter parses back, so a
                // round trip keeps the value.
                return string.Format("{0}", WorkfileEndType);
            }
            protected set
            {
                // Null or empty input is ignored and keeps the current end type; any other string
                // must name a member, or Enum.Parse throws.
                if (!string.IsNullOrEmpty(value))
                    WorkfileEndType = (WorkfileEndType)Enum.Parse(typeof(WorkfileEndType), value);
            }
        }

        /// <summary>
        /// Gets and sets the Workfile End Type being used by report templates.
        /// </summary>
        public WorkfileEndType WorkfileEndType { get; set; }

        /// <summary>
        /// Gets the XML Tag Root.
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// XML Tag Root for WorkfileEndTypeReportViewParameter.
        /// </summary>
        public static string XmlRootTag
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Constructs this object from Xml.
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);
            // Must run after the base read so the reader sits on this element; a missing element
            // or unknown name is treated as required and fails.
            WorkfileEndType = XmlUtility.ReadRequiredElementAsEnumName<WorkfileEndType>(xmlReader, XmlTag.WorkfileEndType);
        }

        /// <summary>
        /// Creates the Xml for this object.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="versionNumber"></param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);
            // Written after the base fields so the order matches ReadXml; the enum is stored by
            // name, as the reader expects.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileEndType, WorkfileEndType);
        }

        /// <summary>
        /// Creates the compatible Xml for this object.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="valueProvider"></param>
        public override void WriteReportXml(XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            // Report output uses its own element layout and does not call the base writer, so none
            // of the base fields appear here.
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);
            // Writes the enum's readable description rather than its name, so this output is for
            // display and is never read back.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.WorkfileEndType, EnumUtility.GetDescription(WorkfileEndType));
        }
    }
}
