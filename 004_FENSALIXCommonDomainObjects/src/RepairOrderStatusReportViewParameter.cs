using System;
using System.Xml;
using FENSALIX.Framework;
using FENSALIX.Framework.Xml;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// ReportViewParameter type for Repair Order Status dropdown
    /// </summary>
    public sealed class RepairOrderStatusReportViewParameter : ReportViewParameterBase
    {
        #region Construction

        /// <summary>
        /// Default / empty constructor
        /// </summary>
        public RepairOrderStatusReportViewParameter()
        {
        }

        /// <summary>
        /// ReportViewParameter for RepairOrderStatus (byte repairFacilitySelection constructor)
        /// </summary>
        public RepairOrderStatusReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isValueNotSet, bool isExpanded, string value)
            : base(id, reportID, ReportParameterType.RepairOrderStatus, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            // A null value leaves FileStatus null, meaning no status filter.
            Value = value;
        }

        /// <summary>
        /// ReportViewParameter for RepairOrderStatus (fileStatus constructor)
        /// </summary>
        public RepairOrderStatusReportViewParameter(int? id, int reportID, string displayName, short displayIndex, bool isEditable, bool isExpanded, bool isValueNotSet, FileStatus? fileStatus)
            : base(id, reportID, ReportParameterType.RepairOrderStatus, displayName, displayIndex, isEditable, isExpanded, isValueNotSet)
        {
            this.FileStatus = fileStatus;
        }

        #endregion Construction

        #region Public Properties
        /// <summary>
        /// Returns all value for base class's abstract property Value
        /// </summary>
        public override string Value
        {
            // Null is kept as null, not turned into an empty string, so an unset status stays
            // unset through Value. Otherwise this is the enum member's name as formatted by
            // string.Format.
            get { return (FileStatus == null) ? (string)null : string.Format("{0}", FileStatus); }
            protected set
            {
                if (value != null)
                {
                    // Enum.Parse accepts member names and numeric strings, and it matches names
                    // case-sensitively. An unknown name throws ArgumentException instead of
                    // leaving the status unset.
                    this.FileStatus = (FileStatus)Enum.Parse(typeof(FileStatus), value);
                }
            }
        }

        /// <summary>
        /// Returns the repair order file status
        /// </summary>
        public FileStatus? FileStatus
        {
            get;
            set;
        }
        #endregion Public Properties

        #region Utility
        /// <summary>
        /// Xml Root tag used when saving to a saved criteria FormXmlString
        /// </summary>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }
        /// <summary>
        /// String used to match Xml element node that signals the start of a report view parameter
        /// </summary>
        public static string XmlRootTag { get { return XmlTag.Root; } }
        /// <summary>
        /// Read xml contents from xml reader at version level provided and set this object's values
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void ReadXml(XmlReader xmlReader, int versionNumber)
        {
            base.ReadXml(xmlReader, versionNumber);

            // The element is optional, so a template saved without a status reads back as null.
            FileStatus = XmlUtility.ReadOptionalElementAsEnumName<FileStatus>(xmlReader, XmlTag.FileStatus);
        }

        /// <summary>
        /// Write xml contents to xml writer at version level provided
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <param name="versionNumber"></param>
        public override void WriteXml(XmlWriter xmlWriter, int versionNumber)
        {
            base.WriteXml(xmlWriter, versionNumber);

            // The status is written under the same element name that ReadXml looks for.
            XmlUtility.WriteOptionalElement(xmlWriter, XmlTag.FileStatus, FileStatus);
        }

        /// <summary>
        /// Write xml expected by the Business objects to xml writer provided. Writer is pointing at root file node already.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <param name="valueProvider"></param>
        public override void WriteReportXml(System.Xml.XmlWriter xmlWriter, ITemplateParameterValueProvider valueProvider)
        {
            XmlUtility.WriteRequiredElement(xmlWriter, "displayName", DisplayName);
            // The report receives the status's description text, or "All" when no status is
            // chosen.
            XmlUtility.WriteRequiredElement(xmlWriter, XmlTag.FileStatus, (FileStatus.HasValue ? this.FileStatus.Value.GetDescription() : "All" ));
        }

        private static class XmlTag
        {
            /// <summary>
            /// Saved templates hold these element names, so renaming one stops existing templates
            /// from reading back.
            /// </summary>
            public const string Root = "repairOrderStatusReportViewParameter";
            public const string FileStatus = "fileStatus";
        }

        #endregion

    }
}
